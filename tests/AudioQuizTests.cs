/*
 * Drives audio and quiz scripts through the Play helpers. Each test builds a script's objects with
 * Scene or Fill, runs simulated frames with Run, and checks volumes, playing state and which parts
 * are shown. Timed checks come in pairs, just before and just after an expected moment, so a step
 * that comes 0.1 s or 0.2 s early or late fails the test. Reflection reaches numbered page fields
 * and setters by name. On packs the shown state of objects into a string of ones and zeros, in the
 * order given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AudioQuizTests : Play
{
    [Fact]
    public void BodyPagesShowAloneAndZoomWithTheirAudio()
    {
        var pages = Scene<BloodSetactive>();
        pages.name = "Main Camera";
        var music = pages._Audio.AddComponent<AudioSource>();
        // Reads the fields _PC1 to _PC7 by name, so the array holds the pages in number order. The
        // "0010000"-style strings below depend on that order.
        GameObject[] all = Enumerable.Range(1, 7).Select(n => (GameObject)typeof(BloodSetactive).GetField("_PC" + n).GetValue(pages)).ToArray();
        // Fill gives every page a BloodZoom and fills each of its empty object fields with a new
        // shown object, so zooms[i] belongs to page i + 1 and zooms[2] to page 3.
        BloodZoom[] zooms = all.Select(page => Fill(page.AddComponent<BloodZoom>())).ToArray();
        // Thirty-second clips outlast every run in this test, so a voice stops only when the code
        // under test stops it.
        Array.ForEach(all, page => page.AddComponent<AudioSource>().clip = Clip(30));
        BloodZoom zoom = zooms[2];
        AudioSource voice = zoom.GetComponent<AudioSource>();
        // The selected targets set where the zoom carries info and pic. After Switch and one
        // second they are expected at x 100 and width 50, and back at 0 after the second Switch.
        zoom.infoSelected.position = new Vector3(100, 0, 0);
        zoom.picSelected.sizeDelta = new Vector2(50, 50);
        // One 0.02 s frame runs before any page setter is called.
        Run(0.02f);
        // Each PcNSet must leave only its own page shown. For n = 3 the expected string is "00" +
        // "1" + "0000" = "0010000".
        for (int n = 1; n <= 7; n++)
        {
            typeof(BloodSetactive).GetMethod("Pc" + n + "Set").Invoke(pages, null);
            Assert.Equal(new string('0', n - 1) + "1" + new string('0', 7 - n), On(all));
        }
        // Zooming on page 3 is expected to start that page's voice and bring the music down to
        // 0.1.
        pages.Pc3Set();
        zoom.Switch();
        Run(1f);
        Assert.True(voice.isPlaying);
        Assert.Equal(0.1f, music.volume);
        Assert.Equal(100f, zoom.info.position.x, 3);
        Assert.Equal(50f, zoom.pic.sizeDelta.x, 3);
        // Expected music levels by page: CheckPage(3) gives 0.2 and CheckPage(2) gives 0.4.
        pages.CheckPage(3);
        Assert.Equal(0.2f, music.volume);
        pages.CheckPage(2);
        Assert.Equal(0.4f, music.volume);
        // Leaving page 3 stops its voice, and coming back while still zoomed starts it again.
        pages.Pc1Set();
        Assert.False(voice.isPlaying);
        pages.Pc3Set();
        Assert.True(voice.isPlaying);
        // With page 1's zoom switched, CheckPage(9), a number beyond the seven pages, still
        // expects 0.2.
        zooms[0].Switch();
        pages.CheckPage(9);
        Assert.Equal(0.2f, music.volume);
        // The second Switch zooms out: the voice stops, the music returns to 0.4, and info and pic
        // go back to 0.
        zoom.Switch();
        Run(1f);
        Assert.False(voice.isPlaying);
        Assert.Equal(0.4f, music.volume);
        Assert.Equal(0f, zoom.info.position.x, 3);
        Assert.Equal(0f, zoom.pic.sizeDelta.x, 3);
    }

    [Fact]
    public void SoundsFadeInToTheirOwnVolume()
    {
        var loud = Make("loud").AddComponent<AudioSource>();
        loud.volume = 0.8f;
        var soft = Make("soft").AddComponent<AudioSource>();
        soft.volume = 0.4f;
        // At fadeSpeed 0.5 every source is at 0 after the first frame and at half its own level
        // after about a second (0.8 → 0.4, 0.4 → 0.2). By 2.12 s each has stopped at its own
        // starting volume.
        Make("fade").AddComponent<FadeInSound>().fadeSpeed = 0.5f;
        Run(0.02f);
        Assert.Equal(0f, loud.volume);
        Run(1f);
        Assert.Equal(0.4f, loud.volume, 2);
        Assert.Equal(0.2f, soft.volume, 2);
        Run(1.1f);
        Assert.Equal(0.8f, loud.volume);
        Assert.Equal(0.4f, soft.volume);
    }

    [Fact]
    public void MusicVolumeFollowsTheSliderAndMute()
    {
        // The music source sits on the object named "Main Camera".
        var camera = Make("Main Camera").AddComponent<AudioSource>();
        var slider = Make("slider").AddComponent<Slider>();
        slider.value = 0.6f;
        var volume = slider.gameObject.AddComponent<SoundVolume>();
        var icon = Make("button").AddComponent<Image>();
        volume.button = icon.gameObject;
        volume.Open = new Sprite();
        volume.mute = new Sprite();
        // After one frame the slider's 0.6 has reached both the camera source and
        // GlobalData.MusicVolume.
        Run(0.02f);
        Assert.Equal(new[] { 0.6f, 0.6f }, new[] { camera.volume, GlobalData.MusicVolume });
        // The first Mute sets slider and music to 0 and shows the mute sprite. The second brings
        // both back to the 0.6 from before muting and shows Open.
        volume.Mute();
        Run(0.02f);
        Assert.Equal(new[] { 0f, 0f }, new[] { camera.volume, slider.value });
        Assert.Same(volume.mute, icon.sprite);
        volume.Mute();
        Run(0.02f);
        Assert.Equal(new[] { 0.6f, 0.6f }, new[] { camera.volume, slider.value });
        Assert.Same(volume.Open, icon.sprite);
        // A third Mute followed by a slider move before the frame: the slider change wins, so the
        // icon shows Open and the music follows 0.3.
        volume.Mute();
        slider.value = 0.3f;
        Run(0.02f);
        Assert.Same(volume.Open, icon.sprite);
        Assert.Equal(0.3f, camera.volume);
        var music = Make("music").AddComponent<AudioSource>();
        // A Global added to a new source picks up the stored 0.3 within one frame.
        music.gameObject.AddComponent<Global>();
        Run(0.02f);
        Assert.Equal(0.3f, music.volume);
    }

    [Fact]
    public void NarratedPicturesLowerTheMusicForTheirClip()
    {
        var camera = Make("Main Camera");
        // The music source sits on this object, which has the MainCamera tag and a Camera
        // component.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        var music = camera.AddComponent<AudioSource>();
        var learn = Scene<LearnBodyAnimationControl>(3);
        var emotion = Scene<SelectEmotion>(3);
        foreach (GameObject picture in learn.animations.Concat(emotion.emos))
        {
            picture.AddComponent<AudioSource>().clip = Clip(2);
        }
        // TurnOn shows only the named picture, the second of three. Music is at 0.1 during its
        // two-second clip (checked at 1.9 s) and at 0.2 once the clip has ended (2.1 s).
        learn.TurnOn("animations1");
        Assert.Equal("010", On(learn.animations));
        Assert.Equal(0.1f, music.volume);
        Run(1.9f);
        Assert.Equal(0.1f, music.volume);
        Run(0.2f);
        Assert.Equal(0.2f, music.volume);
        // ChangeEmotion(2) shows the third emotion and lowers the music for its clip in the same
        // way.
        emotion.ChangeEmotion(2);
        Assert.Equal("001", On(emotion.emos));
        Run(1.9f);
        Assert.Equal(0.1f, music.volume);
        Run(0.2f);
        Assert.Equal(0.2f, music.volume);
    }

    [Fact]
    public void PlaySoundPlaysTheClipOnce()
    {
        var source = Make("sound").AddComponent<AudioSource>();
        var sound = source.gameObject.AddComponent<PlaySound>();
        // With a one-second clip the source plays right after Play and has stopped by 1.1 s, so
        // the clip plays once and does not loop.
        sound.clip = Clip(1);
        sound.Play();
        Assert.True(source.isPlaying);
        Run(1.1f);
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void QuizInOrderShowsBallResultInfoThenTheNextQuestion()
    {
        // Every array holds three items and every part starts hidden, so Shown sees only what the
        // quiz itself turns on.
        var quiz = Scene<Ques>(3, false);
        quiz._Que[0].SetActive(true);
        quiz._ball.SetActive(true);
        quiz._PassiveAni.SetActive(true);
        // Timeline of one answer: the ball shows until 1 s, the win animation until 3 s, and the
        // info from 3 s to 13 s. After that the next question appears and x becomes 1.
        Walk(quiz, "ActivateCoroutine TTRUE=_Que0 _BallT _PassiveAni");
        Run(0.9f);
        Shown("_Que0 _BallT _PassiveAni");
        Run(0.2f);
        Shown("_Que0 _WinAni");
        Run(1.8f);
        Shown("_Que0 _WinAni");
        Run(0.2f);
        Shown("_Que0 _PassiveAni _Info0");
        Run(9.8f);
        Shown("_Que0 _PassiveAni _Info0");
        Run(0.2f);
        Shown("_Que1 _PassiveAni");
        Assert.Equal(1, quiz.x);
        // A wrong answer follows the same 1 s, 2 s and 10 s stages, using _BallF and _LoseAni.
        Walk(quiz, "ActivateCoroutine ffalse=_Que1 _BallF _PassiveAni");
        Run(1f);
        Shown("_Que1 _LoseAni");
        Run(2f);
        Shown("_Que1 _PassiveAni _Info1");
        Run(10f);
        Shown("_Que2 _PassiveAni");
        Assert.Equal(2, quiz.x);
        // After the third answer no question remains shown, and x reaches 3, one past the last
        // index.
        quiz.ActivateCoroutine("TTRUE");
        Run(13f);
        Shown("_PassiveAni");
        Assert.Equal(3, quiz.x);
    }

    [Fact]
    public void ScoredQuizCountsRightAnswersToTheScore()
    {
        // Nine hidden questions and infos. The Animator added to QuestionCanvas lets the test
        // check the final score state.
        var quiz = Scene<QuestionScrip>(9, false);
        var canvas = quiz.QuestionCanvas.AddComponent<Animator>();
        Run(0.02f);
        // Fill names array items by field name plus index, so "_Que4" and "_Info4" both end in
        // "4". This checks that the two arrays pair up by index.
        Assert.All(Enumerable.Range(0, 9), i => Assert.Equal(quiz._Que[i].name.Substring(4), quiz._Info[i].name.Substring(5)));
        string[] presses = { "TTRUE", "ffalse", "FTRUE", "tfalse", "TTRUE", "TTRUE", "ffalse", "ffalse", "FTRUE" };
        for (int i = 0; i < 9; i++)
        {
            // Before each press only question i is shown, e.g. i = 2 gives "001000000".
            Assert.Equal(new string('0', i) + "1" + new string('0', 8 - i), On(quiz._Que));
            quiz.ActivateCoroutine(presses[i]);
            // A second TTRUE press follows every answer, and the score still ends at 5/9.
            quiz.ActivateCoroutine("TTRUE");
            // The info for question i is hidden at 2.9 s and shown, together with blackFade, by
            // 3.1 s.
            Run(2.9f);
            Assert.False(quiz._Info[i].activeSelf);
            Run(0.2f);
            Assert.True(quiz._Info[i].activeSelf && quiz.blackFade.activeSelf);
            quiz.NextQuestion();
        }
        // After the last NextQuestion, question 8 stays shown, blackFade stays on and the canvas
        // plays questionShowScore.
        Assert.Equal("5/9", quiz.scoreText.text);
        Assert.True(quiz.blackFade.activeSelf && quiz._Que[8].activeSelf);
        Assert.True(Plays(canvas, "questionShowScore"));
    }

    [Fact]
    public void MuteSwitchMutesLoopingSourcesEachFrame()
    {
        var music = Make("music").AddComponent<AudioSource>();
        music.loop = true;
        var voice = Make("voice").AddComponent<AudioSource>();
        var audio = Scene<SetGlobalAudio>();
        // SetMute stores the flag under "Muted" at once, while the sources change only on the next
        // frame.
        audio.SetMute(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Muted"));
        Run(0.02f);
        // Only the looping music is muted; the one-shot voice stays unmuted.
        Assert.True(music.mute);
        Assert.False(voice.mute);
        Assert.Equal("10", On(audio.Muted, audio.NotMuted));
        // The voice is muted by hand before SetMute(0), and unmuting clears it too, so unmuting
        // also reaches non-looping sources.
        voice.mute = true;
        audio.SetMute(0);
        Run(0.02f);
        Assert.False(music.mute || voice.mute);
        Assert.Equal("01", On(audio.Muted, audio.NotMuted));
    }

    [Fact]
    public void RandomQuestionsNeverRepeat()
    {
        // Twenty rounds, each on a cleared loop, because a single round could pass by chance.
        for (int round = 0; round < 20; round++)
        {
            PlayerLoop.Clear();
            var questions = Scene<onclick>(6);
            Run(0.02f);
            var seen = new HashSet<string>();
            for (int i = 0; i < 6; i++)
            {
                questions.Button_OnclickCon();
                // Each press must show exactly one question, and that question's name must not
                // have been seen before.
                GameObject shown = Assert.Single(questions.Q, q => q.activeSelf);
                Assert.True(seen.Add(shown.name));
            }
            // No unused question is left for the seventh press. It runs on a task with a
            // three-second limit, so a press that keeps searching fails the test instead of
            // hanging it. It must end with every question hidden.
            var press = Task.Run(questions.Button_OnclickCon);
            Assert.True(press.Wait(3000));
            Assert.DoesNotContain(questions.Q, q => q.activeSelf);
        }
    }

    [Fact]
    public void PiecesFollowTheAudioThenSwayTogether()
    {
        var pieces = Scene<rotate>(0, false);
        GameObject[] all = { pieces.pc1, pieces.pc2, pieces.pc3, pieces.pc4, pieces.pc5 };
        // Buttons start disabled, so the later check shows that the sway stage enables them.
        Array.ForEach(all, piece => piece.AddComponent<Button>().enabled = false);
        var source = pieces.gameObject.AddComponent<AudioSource>();
        source.clip = Clip(20);
        source.Play();
        // With totalTime 10 and five pieces, one piece shows at the start and the next every 2 s:
        // piece 2 appears between 1.9 s and 2.1 s, piece 5 between 7.9 s and 8.1 s.
        pieces.totalTime = 10;
        pieces.speed = 3;
        pieces.Amplitude = 10;
        Run(1.9f);
        Assert.Equal("10000", On(all));
        Run(0.2f);
        Assert.Equal("11000", On(all));
        Run(5.8f);
        Assert.Equal("11110", On(all));
        Run(0.2f);
        Assert.Equal("11111", On(all));
        // At 9.9 s the volume is still 1 and the buttons are off. By 10.1 s the volume has dropped
        // to 0.5.
        Run(1.8f);
        Assert.Equal(1f, source.volume);
        Assert.False(all[0].GetComponent<Button>().enabled);
        Run(0.2f);
        Assert.Equal(0.5f, source.volume);
        // The volume is reset to 1 and must stay there over the next 110 frames (2.2 s), so the
        // halving happens only once.
        source.volume = 1;
        var angles = new HashSet<float>();
        for (int i = 0; i < 110; i++)
        {
            Run(0.02f);
            float z = all[0].transform.eulerAngles.z;
            // eulerAngles.z lies between 0 and 360, so 350 becomes -10 before it is compared
            // against the ±Amplitude range.
            angles.Add(z > 180 ? z - 360 : z);
            Assert.All(all, piece => Assert.Equal(z, piece.transform.eulerAngles.z));
            Assert.All(all, piece => Assert.True(piece.GetComponent<Button>().enabled));
        }
        Assert.Equal(1f, source.volume);
        // The swing must come within 1 of ±10 but never go past it.
        Assert.InRange(angles.Min(), -10f, -9f);
        Assert.InRange(angles.Max(), 9f, 10f);
    }
}
