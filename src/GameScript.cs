/*
 * Pah shows _Pah and hides _KK and _Zoom; KK does the reverse, toggling between the two views.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScript : MonoBehaviour
{

    public GameObject _Pah, _KK, _Zoom;

    public void Pah()
    {
        _Pah.SetActive(true);
        _KK.SetActive(false);
        _Zoom.SetActive(false);
    }
    public void KK()
    {
        _Pah.SetActive(false);
        _KK.SetActive(true);
        _Zoom.SetActive(true);
    }
}
