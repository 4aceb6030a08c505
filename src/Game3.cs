/*
 * Steps a scene through a chain of _Out images, then a sequence of _Hoh images and a bin, with
 * each handler hiding the current object and showing the next. FFist starts the chain with _Out0
 * and _jang. OOut2 is a timed coroutine that runs from _Out2 to _Out7 without clicks. OOut11
 * reveals _nextToHOH, and NextToHoh then hides _Out11 and _jang and shows _Ey. TTissue leads on to
 * Hoh1 to Hoh3 and BBin.
 */
using System.Collections;
using UnityEngine;

public class Game3 : MonoBehaviour {

	public GameObject _Out0 , _Out1, _Out2, _Out3,_Out6, _Out7,_Out8,_Out9,_Out10,_Out11;
	public GameObject _Arr, _nextToHOH;
	public GameObject _Animation;
	public GameObject _jang , _clock;
	public GameObject _bin;
    public GameObject _Hoh1, _Hoh2, _Hoh3, _Hoh4, _Bsk, _Ey;
    public GameObject _back;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	}

    public void FFist()
    {
        _Out0.SetActive(true);
        _jang.SetActive(true);
    }

    public void OOut0()
    {
        _Out0.SetActive(false);
        _Out1.SetActive(true);
    }

    public void OOut1()
    {
        _Out1.SetActive(false);
        _Out2.SetActive(true);
    }

    /// <summary>
    /// Must be started through ActivateCoroutine("OOut2"); calling it as a plain method only builds
    /// the iterator and changes nothing. Timeline from the start: _Out3 at 0 s, _Out6 at 2 s, the
    /// clock from 4 s to 9 s, then _Out7 at 9 s.
    /// </summary>
    IEnumerator OOut2()
    {
        _Out2.SetActive(false);
        _Out3.SetActive(true);
        yield return new WaitForSeconds(2f);
        _Out3.SetActive(false);
        _Out6.SetActive(true);

        yield return new WaitForSeconds(2f);
        _clock.SetActive(true);

        yield return new WaitForSeconds(5f);
        _clock.SetActive(false);
        _Out6.SetActive(false);
        _Out7.SetActive(true);
    }

    public void OOut7()
    {
        _Out7.SetActive(false);
        _Out8.SetActive(true);
    }

    public void OOut8()
    {
        _Out8.SetActive(false);
        _Out9.SetActive(true);
    }

    public void OOut9()
    {
        _Out9.SetActive(false);
        _Out10.SetActive(true);
    }

    public void OOut10()
    {
        _Out10.SetActive(false);
        _Out11.SetActive(true);
    }

    public void OOut11()
    {
        _nextToHOH.SetActive(true);
        _Arr.SetActive(false);
    }

    public void NextToHoh()
    {
        _Out11.SetActive(false);
        _nextToHOH.SetActive(false);
        _Ey.SetActive(true);
        _jang.SetActive(false);
    }

    public void TTissue() {
        _Ey.SetActive(false);
        _Hoh1.SetActive(true);
    }

    public void Hoh1()
    {
        _Hoh1.SetActive(false);
        _Hoh2.SetActive(true);
    }

    public void Hoh2()
    {
        _Hoh2.SetActive(false);
        _Hoh3.SetActive(true);
    }
    public void Hoh3()
    {
        _Hoh3.SetActive(false);
        _Hoh4.SetActive(true);
        _bin.SetActive(true);
    }

    public void BBin()
    {
        _bin.SetActive(false);
        _Hoh4.SetActive(false);
    }

    public void SSkipAnima()
    {
        _Animation.SetActive(false);
        _Bsk.SetActive(false);
        _back.SetActive(true);
    }

    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }
}
