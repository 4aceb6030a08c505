/*
 * tam2 shows _tam2 and hides _tampic2 and _exit; tampic does the reverse.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game3bynun : MonoBehaviour {
    public GameObject _tam2,_tampic2,_exit;
    public void tam2()
    {

        _tam2.SetActive(true);
        _tampic2.SetActive(false);
        _exit.SetActive(false);
    }public void tampic()
    {
        _tam2.SetActive(false);
        _tampic2.SetActive(true);
        _exit.SetActive(true);
    }

}
