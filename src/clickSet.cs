/*
 * Shows _Object[x] and hides the one shown before; set _Mem to -1 when none is shown.
 */
using UnityEngine;

public class clickSet : MonoBehaviour {

    public GameObject[] _Object;
    public int _Mem;


	public void ClforSet(int x)
    {
        _Object[x].SetActive(true);
        if (_Mem!= -1)
        {
            _Object[_Mem].SetActive(false);
        }
        _Mem = x;
    }
}
