/*
 * Steps through an animated sequence by coroutine names passed to ActivateCoroutine. Start leaves
 * only _love shown, and SSkip swaps it for the first stage (_pai1, bidet shower, tissue, urine,
 * canvas). BBidetshower plays its animation for 4 seconds, then replaces _pai1 with _pai2 and
 * shows _tip2. TTissue plays its own animation for 4 seconds, then shows _sskip. TTip and UnTTip
 * toggle _tip1, _tip3 and _jang against _tip2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoveScript : MonoBehaviour
{
    public GameObject _pai1;
    public GameObject _pai2;
    public GameObject _tip1;
    public GameObject _tip2;
    public GameObject _bidetshower;
    public GameObject _bidetshower2;
    public GameObject _tissue;
    public GameObject _tissue2;
    public GameObject _love;
    public GameObject _urine;
    public GameObject _tip3;
    public GameObject _canvas;
    public GameObject _jang;
    public GameObject _sskip;




    // Start is called before the first frame update
    void Start()
    {
        // _tip3, _jang and _sskip are not set here, so they keep the active state they have in the
        // scene until a coroutine changes them.
        _pai1.SetActive(false);
        _pai2.SetActive(false);
        _tip1.SetActive(false);
        _tip2.SetActive(false);
        _bidetshower.SetActive(false);
        _tissue.SetActive(false);
        _tissue2.SetActive(false);
        _love.SetActive(true);
        _urine.SetActive(false);
        _bidetshower2.SetActive(false);
        _canvas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator SSkip()
    {
        _love.SetActive(false);
        _pai1.SetActive(true);
        _bidetshower.SetActive(true);
        _tissue.SetActive(true);
        _urine.SetActive(true);
        _canvas.SetActive(true);
        // The whole body runs in the frame the coroutine starts; yield break only makes the method
        // an iterator that StartCoroutine can run by name.
        yield break;
        

    }

    IEnumerator TTissue()
    {
        _tissue2.SetActive(true);
        _tissue2.GetComponent<Animator>().Play("love_tissue");
        yield return new WaitForSeconds(4f);
        _tissue2.SetActive(false);
        _sskip.SetActive(true);


    }

    IEnumerator BBidetshower()
    {
        _bidetshower2.SetActive(true);
        _bidetshower2.GetComponent<Animator>().Play("love_bidet");
        yield return new WaitForSeconds(4f);
        _bidetshower2.SetActive(false);
        _pai1.SetActive(false);
        _pai2.SetActive(true);
        _tip2.SetActive(true);


    }

    IEnumerator TTip()
    {
        yield return new WaitForSeconds(0f);
        
        _tip1.SetActive(true);
        _tip3.SetActive(true);
        _tip2.SetActive(false);
        _jang.SetActive(true);
    }

    IEnumerator UnTTip()
    {
        yield return new WaitForSeconds(0f);

        _tip3.SetActive(false);
        _tip1.SetActive(false);
        _tip2.SetActive(true);
        _jang.SetActive(false);
    }

    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }
}
