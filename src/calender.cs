/*
 * Keeps one of two pen objects, _krobRed or _krobBlue, active. calen(i) shows the red or blue mark
 * at index i to match the active pen, and redset and bluedset each hide a single mark.
 */
using UnityEngine;

public class calender : MonoBehaviour
{
    public GameObject _redSe;
    public GameObject _blueSe;
    public GameObject _krobRed;
    public GameObject _krobBlue;
    public GameObject[] _redSet;
    public GameObject[] _blueset;
    public GameObject[] _calen;

    public void redSe()
    {
        _krobBlue.SetActive(false);
        _krobRed.SetActive(true);
    }

    public void bluese()
    {
        _krobRed.SetActive(false);
        _krobBlue.SetActive(true);
    }

    /// <summary>
    /// If neither pen is active, nothing changes. i must be a valid index in both arrays.
    /// </summary>
    public void calen(int i)
    {
        if (_krobBlue.activeSelf)
        {
            _blueset[i].SetActive(true);
            _redSet[i].SetActive(false);
        }

        if(_krobRed.activeSelf)
        {
            _blueset[i].SetActive(false);
            _redSet[i].SetActive(true);
        }
    }

    public void redset(int x)
    {
        _redSet[x].SetActive(false);
    }

    public void bluedset(int z)
    {
        _blueset[z].SetActive(false);
    }
}
