/*
 * Plays one of five video objects for a fixed time, chosen by passing a coroutine name such as
 * "Gma3" to ActivateCoroutine. Each coroutine shows its _Video entry, _jang and _Vo, and hides
 * _MasVo. It then waits 19, 12, 8, 9 or 9 seconds for Gma1 to Gma5 and hides the video, _jang and
 * _Vo again, leaving _MasVo hidden. Starting one coroutine does not stop another, so the first to
 * finish hides the _jang and _Vo they share.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Gma : MonoBehaviour
{
    public GameObject[] _Video;
    public GameObject _jang;
    public GameObject _MasVo;
    public GameObject _Vo;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator Gma1()
    {
        _Video[0].SetActive(true);
        _jang.SetActive(true);
        _MasVo.SetActive(false);
        _Vo.SetActive(true);
        // WaitForSeconds counts scaled time, so while Time.timeScale is 0 the video stays shown.
        yield return new WaitForSeconds(19f);
        _Video[0].SetActive(false);
        _jang.SetActive(false);
        _Vo.SetActive(false);
       
        
    }
    IEnumerator Gma2()
    {
        _Video[1].SetActive(true);
        _jang.SetActive(true);
        _MasVo.SetActive(false);
        _Vo.SetActive(true);
        yield return new WaitForSeconds(12f);
        _Video[1].SetActive(false);
        _jang.SetActive(false);
        _Vo.SetActive(false);
    }
    IEnumerator Gma3()
    {
        _Video[2].SetActive(true);
        _jang.SetActive(true);
        _MasVo.SetActive(false);
        _Vo.SetActive(true);
        yield return new WaitForSeconds(8f);
        _Video[2].SetActive(false);
        _jang.SetActive(false);
        _Vo.SetActive(false);
    }
    IEnumerator Gma4()
    {
        _Video[3].SetActive(true);
        _jang.SetActive(true);
        _MasVo.SetActive(false);
        _Vo.SetActive(true);
        yield return new WaitForSeconds(9f);
        _Video[3].SetActive(false);
        _jang.SetActive(false);
        _Vo.SetActive(false);
    }
    IEnumerator Gma5()
    {
        _Video[4].SetActive(true);
        _jang.SetActive(true);
        _MasVo.SetActive(false);
        _Vo.SetActive(true);
        yield return new WaitForSeconds(9f);
        _Video[4].SetActive(false);
        _jang.SetActive(false);
        _Vo.SetActive(false);
    }
    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }
}
