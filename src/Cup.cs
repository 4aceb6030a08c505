/*
 * Walks a scene through a fixed chain of handlers, each hiding the current image and button and
 * showing the next. The chain runs ffirst, ZZoom1, BBut0 to BBut5 over the _Nahtad images, ZZoom2,
 * BBut6 to BBut8 over the _Sai images, a clock pause ended by SSkipTime, BBut9 to BBut12, and a
 * blood animation ended by sskipBlood. ZZOOM3 then shows _CcupEND. WWater and SSkipWater toggle a
 * water animation outside this chain. Nothing records progress, so a handler called out of order
 * still shows its objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cup : MonoBehaviour {

    public GameObject _Bg;
    public GameObject _cup;
    /// <summary>
    /// The handlers use _Nahtad 0 to 3, _zoom 0 to 2, _but 0 to 12 and _Sai 0 to 5; a shorter array
    /// throws when the matching handler runs.
    /// </summary>
    public GameObject[] _Nahtad;
    public GameObject[] _zoom;
    public GameObject[] _but;
    public GameObject[] _Sai;
    public GameObject _clock;


    public GameObject _blood;
    public GameObject _AniBlood;
    public GameObject _skipTime,_skipBlood;

    public GameObject _AniWater, _SkipWater, _CcupEND;

    // Use this for initialization
    void Start () {
    }



    // Update is called once per frame
    void Update () {
	}


    public void ffirst()
    {
        _Bg.SetActive(true);
        _cup.SetActive(true);
        _zoom[0].SetActive(true);
    }

    public void ZZoom1()
    {
        _cup.SetActive(false);
        _zoom[0].SetActive(false);
        _Nahtad[0].SetActive(true);
        _but[0].SetActive(true);
    }

    /// <summary>
    /// BBut0, BBut2 and BBut4 only swap to the next button and keep the current _Nahtad image;
    /// BBut1, BBut3 and BBut5 also move to the next image.
    /// </summary>
    public void BBut0()
    {
        _but[0].SetActive(false);
        _but[1].SetActive(true);
    }

    public void BBut1()
    {
        _Nahtad[0].SetActive(false);
        _but[1].SetActive(false);
        _Nahtad[1].SetActive(true);
        _but[2].SetActive(true);
    }

    public void BBut2()
    {
        _but[2].SetActive(false);
        _but[3].SetActive(true);
    }

    public void BBut3()
    {
        _Nahtad[1].SetActive(false);
        _but[3].SetActive(false);
        _Nahtad[2].SetActive(true);
        _but[4].SetActive(true);
    }

    public void BBut4()
    {
        _but[4].SetActive(false);
        _but[5].SetActive(true);
    }

    public void BBut5()
    {
        _Nahtad[2].SetActive(false);
        _but[5].SetActive(false);
        _Nahtad[3].SetActive(true);
        _zoom[1].SetActive(true);
    }

    public void ZZoom2()
    {
        _zoom[1].SetActive(false);
        _Nahtad[3].SetActive(false);
        _but[6].SetActive(true);
        _Sai[0].SetActive(true);
    }

    public void BBut6()
    {
        _but[6].SetActive(false);
        _Sai[0].SetActive(false);
        _but[7].SetActive(true);
        _Sai[1].SetActive(true);
    }

    public void BBut7()
    {
        _but[7].SetActive(false);
        _Sai[1].SetActive(false);
        _but[8].SetActive(true);
        _Sai[2].SetActive(true);
    }

    /// <summary>
    /// Also hides _Bg, so the clock shows without the background until SSkipTime turns it back on.
    /// </summary>
    public void BBut8()
    {
        _but[8].SetActive(false);
        _Sai[2].SetActive(false);
        _Bg.SetActive(false);
        _clock.SetActive(true);
        _skipTime.SetActive(true);
    }

    public void SSkipTime()
    {
        _clock.SetActive(false);
        _skipTime.SetActive(false);
        _but[9].SetActive(true);
        _Sai[3].SetActive(true);
        _Bg.SetActive(true);

    }

    public void BBut9()
    {
        _but[9].SetActive(false);
        _Sai[3].SetActive(false);
        _but[10].SetActive(true);
        _Sai[4].SetActive(true);
    }

    public void BBut10()
    {
        _but[10].SetActive(false);
        _Sai[4].SetActive(false);
        _but[11].SetActive(true);
        _Sai[5].SetActive(true);
    }

    public void BBut11()
    {
        _but[11].SetActive(false);
        _Sai[5].SetActive(false);
        _blood.SetActive(true);
        _but[12].SetActive(true);
    }

    /// <summary>
    /// _but[12] is hidden here rather than in sskipBlood, so it is gone while the blood animation
    /// plays.
    /// </summary>
    public void BBut12()
    {
        _blood.SetActive(false);
        _AniBlood.SetActive(true);
        _skipBlood.SetActive(true);
        _but[12].SetActive(false);
    }

    public void sskipBlood()
    {
        _AniBlood.SetActive(false);
        _skipBlood.SetActive(false);
        _cup.SetActive(true);
        _zoom[2].SetActive(true);
    }

    public void ZZOOM3()
    {
        _Bg.SetActive(false);
        _zoom[2].SetActive(false);
        _cup.SetActive(false);
        _CcupEND.SetActive(true);
    }

    public void WWater()
    {
        _AniWater.SetActive(true);
        _SkipWater.SetActive(true);
    }

    public void SSkipWater()
    {
        _AniWater.SetActive(false);
        _SkipWater.SetActive(false);
    }

}
