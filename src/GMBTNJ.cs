/*
 * Five public handlers each show the shared _jang object and exactly one _Ani entry (BT1 index 0
 * through BT5 index 4), hiding the other four, so the most recent call decides which animation is
 * visible.
 */
using UnityEngine;

public class GMBTNJ : MonoBehaviour
{
    public GameObject[] _BT;
    public GameObject[] _Ani;
    public GameObject _jang;
    /// <summary>
    /// _Ani needs at least five elements; with fewer, the first missing index throws
    /// IndexOutOfRangeException partway through, and the SetActive changes made before it stay
    /// applied.
    /// </summary>
    public void BT1(int x = 4)
    {
        _jang.SetActive(true);
        _Ani[0].SetActive(true);
        _Ani[1].SetActive(false);
        _Ani[2].SetActive(false);
        _Ani[3].SetActive(false);
        _Ani[4].SetActive(false);
        
    }
    public void BT2(int x = 4)
    {
        _Ani[0].SetActive(false);
        _Ani[1].SetActive(true);
        _Ani[2].SetActive(false);
        _Ani[3].SetActive(false);
        _Ani[4].SetActive(false);
        _jang.SetActive(true);
    }
    public void BT3(int x = 4)
    {
        _jang.SetActive(true);
        _Ani[0].SetActive(false);
        _Ani[1].SetActive(false);
        _Ani[2].SetActive(true);
        _Ani[3].SetActive(false);
        _Ani[4].SetActive(false);
    }
    public void BT4(int x = 4)
    {
        _Ani[0].SetActive(false);
        _Ani[1].SetActive(false);
        _Ani[2].SetActive(false);
        _Ani[3].SetActive(true);
        _Ani[4].SetActive(false);
        _jang.SetActive(true);
    }
    public void BT5(int x = 4)
    {
        _Ani[0].SetActive(false);
        _Ani[1].SetActive(false);
        _Ani[2].SetActive(false);
        _Ani[3].SetActive(false);
        _Ani[4].SetActive(true);
        _jang.SetActive(true);
    }

}
