/*
 * Steps scene scripts through their stages. Walk calls handlers by name, turning number words into
 * int arguments, and compares the shown underscore-named parts after each call. Run checks timed
 * stages just before and after each wait. Scene loads are read through
 * SceneManager.GetActiveScene().name, which is null until something loads a scene.
 * PlayerLoop.Clear between scripts in one test gives each script its own empty scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class WalkthroughTests : Play
{
    [Fact]
    public void ScenesChangeWhenTheVideoEnds()
    {
        var player = Make("video").AddComponent<VideoPlayer>();
        player.clip = new VideoClip { length = 2 };
        player.gameObject.AddComponent<ChangeSceneOnVideoEnd>().sceneName = "menu";
        // For a two-second clip the scene changes between 1.85 s and 1.95 s.
        Run(1.85f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Run(0.1f);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        // The duration-based change loads "quiz" between 1.95 s and 2.05 s after the component is
        // added.
        player.gameObject.AddComponent<ChangeSceneBasedOnDuration>().sceneName = "quiz";
        Run(1.95f);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        Run(0.1f);
        Assert.Equal("quiz", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BathingStagesFollowTheirWaits()
    {
        // All parts start hidden. The soap and towel buttons and bounces start disabled, so the
        // test can see each one enabled in turn.
        var bath = Scene<CleanUp>(0, false);
        foreach (GameObject tool in new[] { bath._soup, bath._towel })
        {
            tool.AddComponent<RectTransform>();
            tool.AddComponent<Button>().enabled = false;
            tool.AddComponent<ButtonBounce>().enabled = false;
        }
        // After AnOpen nothing shows for about 2 s, then the bathroom parts appear.
        bath.ActivateCoroutine("AnOpen");
        Run(1.9f);
        Shown("");
        Run(0.2f);
        Shown("_back _body _pai1 _towel _soup _shower");
        // Shower, soap and towel each show their action part for about 5 s, then the next picture.
        // Only at that point is the next tool's button and bounce enabled. After the towel, _Skip
        // appears a second later.
        bath.ActivateCoroutine("SShower");
        Run(0.1f);
        Run(4.8f);
        Shown("_back _body _pai1 _towel _soup _shower _shower2");
        Run(0.2f);
        Shown("_back _body _pai2 _towel _soup _shower");
        Assert.True(bath._soup.GetComponent<Button>().enabled && bath._soup.GetComponent<ButtonBounce>().enabled);
        Assert.False(bath._towel.GetComponent<Button>().enabled);
        bath.ActivateCoroutine("SSoup");
        Run(4.9f);
        Shown("_back _body _pai2 _towel _soup _shower _sponge");
        Run(0.2f);
        Shown("_back _body _pai3 _towel _soup _shower");
        Assert.True(bath._towel.GetComponent<Button>().enabled && bath._towel.GetComponent<ButtonBounce>().enabled);
        bath.ActivateCoroutine("TTowel");
        Run(4.9f);
        Shown("_back _body _pai3 _towel _soup _shower _towel2");
        Run(1f);
        Shown("_back _body _pai3 _towel _soup _shower");
        Run(0.2f);
        Shown("_back _body _pai3 _towel _soup _shower _Skip");
    }

    [Fact]
    public void PadStepsShowTheirPadAndButtonThenThePapers()
    {
        var pad = Scene<CodeGamePahAna>(0, false);
        for (int n = 1; n <= 10; n++)
        {
            // Steps 3 and 4 show no button, step 10 shows _NextBut, and the others show _But(n+1);
            // _skip is shown from step 3 on. For example, n = 5 gives "Step5=_pad6 _But6 _skip".
            string button = n == 3 || n == 4 ? "" : n == 10 ? " _NextBut" : " _But" + (n + 1);
            Walk(pad, "Step" + n + "=_pad" + (n + 1) + button + (n >= 3 ? " _skip" : ""));
        }
        // TEST shows _Ani for about 4 s, then goes back to pad 5 with _But5.
        Walk(pad, "ActivateCoroutine TEST=_pad11 _NextBut _Ani");
        Run(3.9f);
        Shown("_pad11 _NextBut _Ani");
        Run(0.2f);
        Shown("_pad5 _But5");
        Walk(pad, "NextBTM=_Plub1", "paper1=_Plub2 _Butp5", "paper2=_Plub3 _Butp2", "paper3=_Plub4 _Butp3",
            "paper4=_Plub5 _Butp4", "paper5=_Plub6", "bin1=");
    }

    [Fact]
    public void CompleteLoadsTheCompleteScene()
    {
        var done = Scene<Compleate>(21);
        // Comple loads "complete" only when the 21st object is shown.
        done._Object[20].SetActive(false);
        done.Comple();
        Assert.Null(SceneManager.GetActiveScene().name);
        done._Object[20].SetActive(true);
        done.Comple();
        Assert.Equal("complete", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CupStepsHideAndShowInOrder()
    {
        Walk(Scene<Cup>(13, false),
            "ffirst=_Bg _cup _zoom0", "ZZoom1=_Bg _Nahtad0 _but0", "BBut0=_Bg _Nahtad0 _but1", "BBut1=_Bg _Nahtad1 _but2",
            "BBut2=_Bg _Nahtad1 _but3", "BBut3=_Bg _Nahtad2 _but4", "BBut4=_Bg _Nahtad2 _but5", "BBut5=_Bg _Nahtad3 _zoom1",
            "ZZoom2=_Bg _Sai0 _but6", "BBut6=_Bg _Sai1 _but7", "BBut7=_Bg _Sai2 _but8", "BBut8=_clock _skipTime",
            "SSkipTime=_Bg _Sai3 _but9", "BBut9=_Bg _Sai4 _but10", "BBut10=_Bg _Sai5 _but11", "BBut11=_Bg _blood _but12",
            "BBut12=_Bg _AniBlood _skipBlood", "sskipBlood=_Bg _cup _zoom2", "ZZOOM3=_CcupEND",
            "WWater=_CcupEND _AniWater _SkipWater", "SSkipWater=_CcupEND");
    }

    [Fact]
    public void QuitAsksTheApplicationToQuit()
    {
        bool quit = false;
        // Quitgame is detected through Application.quitting.
        Application.quitting += () => quit = true;
        Make("exit").AddComponent<Exit>().Quitgame();
        Assert.True(quit);
    }

    [Fact]
    public void NextButtonOpensThePack()
    {
        var next = Scene<GGNext>();
        next._SetPack.SetActive(false);
        Run(0.02f);
        // After a frame everything but _SetPack is shown. NextBut3 hides _Ob3 and _jang and shows
        // _SetPack.
        Shown("_Ob1 _Ob2 _Ob3 _Ob4 _Ob5 _jang");
        Walk(next, "NextBut3=_Ob1 _Ob2 _Ob4 _Ob5 _SetPack");
    }

    [Fact]
    public void OnePanelShowsAtATime()
    {
        // Walk passes the "4" as an int argument.
        Walk(Scene<GMBTNJ>(5, false), "BT1 4=_Ani0 _jang", "BT2 4=_Ani1 _jang", "BT3 4=_Ani2 _jang", "BT4 4=_Ani3 _jang", "BT5 4=_Ani4 _jang");
        PlayerLoop.Clear();
        Walk(Scene<Game3bynun>(), "tam2=_tam2", "tampic=_tampic2 _exit");
        PlayerLoop.Clear();
        Walk(Scene<Game3bynunexit>(), "exit=_tam _tam2");
        PlayerLoop.Clear();
        Walk(Scene<GameScript>(), "Pah=_Pah", "KK=_KK _Zoom");
        PlayerLoop.Clear();
        Walk(Scene<HINT>(0, false), "Hintset=_hint", "HideHint=");
        PlayerLoop.Clear();
        Walk(Scene<mute>(), "MU=_Vo", "ActiveVo=_MasVo");
        PlayerLoop.Clear();
        var good = Scene<GoodBad>();
        Run(0.02f);
        Walk(good, "GGood=_Good", "BBad=_bad");
        PlayerLoop.Clear();
        var set = Scene<clickSet>(3, false);
        // _Mem is set to -1 before the first click.
        set._Mem = -1;
        Walk(set, "ClforSet 2=_Object2", "ClforSet 0=_Object0");
    }

    [Fact]
    public void CalendarMarksFollowTheChosenPen()
    {
        // calen n marks day n with the chosen pen and marks nothing before a pen is chosen.
        // Clicking a marked day with the other pen swaps its mark. redset and bluedset remove a
        // mark.
        Walk(Scene<calender>(3, false), "calen 1=", "redSe=_krobRed", "calen 1=_krobRed _redSet1",
            "bluese=_krobBlue _redSet1", "calen 1=_krobBlue _blueset1", "calen 2=_krobBlue _blueset1 _blueset2",
            "redSe=_krobRed _blueset1 _blueset2", "calen 2=_krobRed _blueset1 _redSet2", "redset 2=_krobRed _blueset1",
            "bluedset 1=_krobRed");
    }

    [Fact]
    public void TissueProcedureRunsInOrder()
    {
        var game = Scene<Game3>(0, false);
        // After OOut2, _Out3 shows until about 2 s and _Out6 by 3.9 s, and _clock is shown from
        // about 4 s to at least 8.9 s.
        Walk(game, "FFist=_Out0 _jang", "OOut0=_Out1 _jang", "OOut1=_Out2 _jang", "ActivateCoroutine OOut2=_Out3 _jang");
        Run(1.9f);
        Shown("_Out3 _jang");
        Run(2f);
        Shown("_Out6 _jang");
        Run(0.2f);
        Shown("_Out6 _clock _jang");
        Run(4.8f);
        Shown("_Out6 _clock _jang");
        Run(0.2f);
        // These parts are shown by hand, so OOut7 and SSkipAnima can be seen hiding them.
        game._Arr.SetActive(true);
        game._Animation.SetActive(true);
        game._Bsk.SetActive(true);
        Walk(game, "OOut7=_Out8 _jang _Arr _Animation _Bsk", "SSkipAnima=_Out8 _jang _Arr _back", "OOut8=_Out9 _jang _Arr _back",
            "OOut9=_Out10 _jang _Arr _back", "OOut10=_Out11 _jang _Arr _back", "OOut11=_Out11 _jang _nextToHOH _back",
            "NextToHoh=_Ey _back", "TTissue=_Hoh1 _back", "Hoh1=_Hoh2 _back", "Hoh2=_Hoh3 _back", "Hoh3=_Hoh4 _bin _back",
            "BBin=_back");
    }

    [Theory]
    [InlineData("Gma1", 0, 19)]
    [InlineData("Gma2", 1, 12)]
    [InlineData("Gma3", 2, 8)]
    [InlineData("Gma4", 3, 9)]
    [InlineData("Gma5", 4, 9)]
    public void VideoShowsForItsLength(string name, int video, float seconds)
    {
        // Gma1 to Gma5 show videos 0 to 4 for 19, 12, 8, 9 and 9 s. After that everything is
        // hidden, including _Vo and _MasVo.
        var gma = Scene<Gma>(5, false);
        gma._MasVo.SetActive(true);
        Walk(gma, "ActivateCoroutine " + name + "=_Video" + video + " _jang _Vo");
        Run(seconds - 0.1f);
        Shown("_Video" + video + " _jang _Vo");
        Run(0.2f);
        Shown("");
    }

    [Fact]
    public void HygieneSceneStepsThroughItsCoroutines()
    {
        var love = Scene<LoveScript>(0, false);
        var tissue = love._tissue2.AddComponent<Animator>();
        var bidet = love._bidetshower2.AddComponent<Animator>();
        love._pai1.SetActive(true);
        // The first frame leaves only _love shown, hiding the _pai1 shown by hand.
        Run(0.02f);
        Shown("_love");
        const string first = "_bidetshower _tissue _urine _canvas";
        Walk(love, "ActivateCoroutine SSkip=_pai1 " + first, "ActivateCoroutine TTissue=_pai1 _tissue2 " + first);
        Assert.True(Plays(tissue, "love_tissue"));
        Run(3.9f);
        Shown("_pai1 _tissue2 " + first);
        Run(0.2f);
        // Each action clip stays about 4 s before the walk goes on.
        Walk(love, "ActivateCoroutine BBidetshower=_pai1 _sskip _bidetshower2 " + first);
        Assert.True(Plays(bidet, "love_bidet"));
        Run(3.9f);
        Shown("_pai1 _sskip _bidetshower2 " + first);
        Run(0.2f);
        // One frame after TTip, _tip1, _tip3 and _jang show in place of _tip2. UnTTip brings _tip2
        // back.
        Walk(love, "ActivateCoroutine TTip=_pai2 _tip2 _sskip " + first);
        Run(0.02f);
        Shown("_pai2 _tip1 _tip3 _jang _sskip " + first);
        love.ActivateCoroutine("UnTTip");
        Run(0.02f);
        Shown("_pai2 _tip2 _sskip " + first);
    }

    [Fact]
    public void SceneButtonsLoadAtOnceOrLaterTheLatestName()
    {
        var load = Make("button").AddComponent<button>();
        // The delayed loads use the latest name. The one-second load brings "calendar", not
        // "quiz". LoadScene works at once, and the five-second load still arrives at about 5 s
        // with "calendar".
        load.InvokeLoadScene("quiz");
        load.InvokeLoadScene5Sec("calendar");
        Run(0.9f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Run(0.2f);
        Assert.Equal("calendar", SceneManager.GetActiveScene().name);
        load.LoadScene("menu");
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        Run(3.8f);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        Run(0.2f);
        Assert.Equal("calendar", SceneManager.GetActiveScene().name);
    }
}
