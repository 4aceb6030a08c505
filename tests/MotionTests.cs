/*
 * Tests movement, layout and animation scripts by setting their fields directly, running frames
 * and comparing positions, scales, angles or animator states just before and just after an
 * expected change. Pointer handlers are called directly with new PointerEventData. One test
 * captures Console.Error to read what a script logs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MotionTests : Play
{
    [Fact]
    public void ScreenFitFollowsTheScreenShape()
    {
        // At 2400×1080 (about 2.22 wide) HeightControlsWidth is already set when the component is
        // added, before any frame. At 1920×1080 (about 1.78) it changes to WidthControlsHeight by
        // the next frame.
        Screen.SetResolution(2400, 1080, true);
        var fit = Make("fit").AddComponent<AspectRatioFitter>();
        fit.gameObject.AddComponent<ARFController>();
        Assert.Equal(AspectRatioFitter.AspectMode.HeightControlsWidth, fit.aspectMode);
        Screen.SetResolution(1920, 1080, true);
        Run(0.02f);
        Assert.Equal(AspectRatioFitter.AspectMode.WidthControlsHeight, fit.aspectMode);
    }

    [Theory]
    [InlineData(3, "rail3to4")]
    [InlineData(7, "rail7to6")]
    public void LessonOpensAtTheLastPageWithTheRailHeld(int page, string rail)
    {
        var lesson = Scene<SetLessonPage>();
        for (int i = 1; i <= 7; i++)
        {
            // Seven hidden children named "1" to "7", which Find below reads by name.
            Make(i.ToString(), lesson.transform).SetActive(false);
        }
        // SetLastPage shows only the given page, keeps page 5 hidden and plays the rail state
        // starting from that page, held at speed 0: page 3 → "rail3to4", page 7 → "rail7to6".
        // ResumePlayback sets the speed back to 1.
        lesson.SetLastPage(page);
        Run(0.02f);
        Assert.True(lesson.transform.Find(page.ToString()).gameObject.activeSelf);
        Assert.False(lesson.transform.Find("5").gameObject.activeSelf);
        Assert.True(Plays(lesson.anim, rail));
        Assert.Equal(0f, lesson.anim.speed);
        var resume = lesson.gameObject.AddComponent<ResumeAnimationAtEnd>();
        resume.anim = lesson.anim;
        resume.ResumePlayback();
        Assert.Equal(1f, lesson.anim.speed);
        lesson.anim.gameObject.AddComponent<AnimationControl>().SetAnimatorSpeed(2);
        Assert.Equal(2f, lesson.anim.speed);
    }

    [Fact]
    public void TwoAnimationsPlayOneSecondEach()
    {
        var two = Scene<Animatoin2Animation>();
        Run(0.02f);
        Assert.Equal("10", On(two._Animation1, two._Animation2));
        two._Animation1.SetActive(false);
        // Once the first animation is hidden, AnimaT shows it again for about a second, then the
        // second one for a second, then neither.
        two.ActivateCoroutine("AnimaT");
        Run(0.9f);
        Assert.Equal("10", On(two._Animation1, two._Animation2));
        Run(0.2f);
        Assert.Equal("01", On(two._Animation1, two._Animation2));
        Run(1f);
        Assert.Equal("00", On(two._Animation1, two._Animation2));
    }

    [Fact]
    public void SpeakerSpinsAndSwingsBetweenItsScales()
    {
        var spin = Scene<Blood_SpeakerSpin>();
        spin.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // Three 0.02 s frames turn z by 15 degrees the negative way, which reads as 345. Over the
        // next 300 frames the scale swings between the starting 0.5 and maxScale 2 without passing
        // either.
        spin.spinSpeed = 5;
        spin.scaleSpeed = 2;
        spin.maxScale = new Vector3(2, 2, 2);
        Run(0.06f);
        Assert.Equal(345f, spin.transform.eulerAngles.z, 3);
        float min = 9, max = 0;
        for (int i = 0; i < 300; i++)
        {
            Run(0.02f);
            min = Math.Min(min, spin.transform.localScale.x);
            max = Math.Max(max, spin.transform.localScale.x);
        }
        Assert.InRange(min, 0.5f, 0.51f);
        Assert.InRange(max, 1.99f, 2f);
    }

    [Fact]
    public void ButtonBounceEveryDelayOnceAtATime()
    {
        var rt = Make("button").AddComponent<RectTransform>();
        rt.sizeDelta = new Vector2(100, 50);
        var bounce = rt.gameObject.AddComponent<ButtonBounce>();
        bounce.widthDelta = 10;
        bounce.heightDelta = 5;
        bounce.bounceTime = 0.5f;
        // The size is unchanged at 0.9 s and bouncing at 1.3 s. A StartBounce during that bounce
        // does not add a second one: by 1.6 s the size is back at 100×50, and it is bouncing again
        // by 2.1 s.
        bounce.delay = 1;
        Run(0.9f);
        Assert.Equal(new Vector2(100, 50), rt.sizeDelta);
        Run(0.4f);
        Assert.NotEqual(new Vector2(100, 50), rt.sizeDelta);
        bounce.StartBounce();
        Run(0.3f);
        Assert.Equal(new Vector2(100, 50), rt.sizeDelta);
        Run(0.5f);
        Assert.NotEqual(new Vector2(100, 50), rt.sizeDelta);
    }

    [Fact]
    public void ButtonBounceV2FollowsModeStartDelayAndPermission()
    {
        var rt = Make("button").AddComponent<RectTransform>();
        rt.sizeDelta = new Vector2(100, 50);
        var bounce = rt.gameObject.AddComponent<ButtonBounceV2>();
        bounce.widthDelta = 10;
        bounce.bounceTime = 0.5f;
        bounce._delay = 1;
        bounce.startDelay = 0.5f;
        // The later mode replaces the earlier one. With startDelay 0.5 the width is unchanged at
        // 0.4 s and bouncing at 0.6 s.
        bounce.SetBounceMode("Continuous");
        bounce.SetBounceMode("Bouncy");
        Run(0.4f);
        Assert.Equal(100f, rt.sizeDelta.x);
        Run(0.2f);
        Assert.NotEqual(100f, rt.sizeDelta.x);
        Run(0.5f);
        // Once bouncing is disallowed, the width is back at 100 within 0.6 s.
        bounce.SetAllowBouncing(false);
        Run(0.6f);
        Assert.Equal(100f, rt.sizeDelta.x);
        bounce.SetAllowBouncing(true);
        // In None mode a pointer enter does nothing for over a second. In OnPointerEnterExit mode
        // a pointer exit bounces, and the size lands exactly on 100×50 after bounceTime.
        bounce.SetBounceMode("None");
        bounce.OnPointerEnter(new PointerEventData());
        Run(1.1f);
        Assert.Equal(100f, rt.sizeDelta.x);
        bounce.SetBounceMode("OnPointerEnterExit");
        bounce.OnPointerExit(new PointerEventData());
        Run(0.1f);
        Assert.NotEqual(100f, rt.sizeDelta.x);
        Run(0.5f);
        Assert.Equal(new Vector2(100, 50), rt.sizeDelta);
    }

    [Fact]
    public void ButtonBounceV2ScaleBouncesAboutOne()
    {
        var bounce = Scene<ButtonBounceV2Scale>();
        bounce.scaleDelta = 0.1f;
        bounce.bounceTime = 0.5f;
        bounce._delay = 1;
        bounce.bounceType = ButtonBounceV2Scale.BounceType.Continuous;
        // Continuous mode goes above scale 1 and returns exactly to 1 by 0.6 s. A pointer enter is
        // ignored in that mode, while OnPointerEnterExit mode bounces on exit.
        Run(0.1f);
        Assert.True(bounce.transform.localScale.x > 1);
        Run(0.5f);
        Assert.Equal(new Vector3(1, 1, 1), bounce.transform.localScale);
        bounce.OnPointerEnter(new PointerEventData());
        Run(0.1f);
        Assert.Equal(new Vector3(1, 1, 1), bounce.transform.localScale);
        bounce.bounceType = ButtonBounceV2Scale.BounceType.OnPointerEnterExit;
        bounce.OnPointerExit(new PointerEventData());
        Run(0.1f);
        Assert.True(bounce.transform.localScale.x > 1);
    }

    [Fact]
    public void SkipShowsFourSecondsLessThePresetTime()
    {
        var skip = Scene<ButtonSkip>();
        skip._skip.SetActive(false);
        // With _time 1 the skip button is still hidden at 2.9 s and shown by 3.1 s.
        skip._time = 1;
        Run(2.9f);
        Assert.False(skip._skip.activeSelf);
        Run(0.2f);
        Assert.True(skip._skip.activeSelf);
    }

    [Fact]
    public void DragPutsTheObjectAtThePointer()
    {
        // Both handlers write the pointer position straight into transform.position.
        Input.mousePosition = new Vector3(40, 30, 0);
        IDragHandler click = Make("a").AddComponent<ClickMove>();
        IDragHandler drag = Make("b").AddComponent<DragAndDrop>();
        click.OnDrag(new PointerEventData());
        drag.OnDrag(new PointerEventData());
        Assert.Equal(Input.mousePosition, ((Component)click).transform.position);
        Assert.Equal(Input.mousePosition, ((Component)drag).transform.position);
    }

    [Fact]
    public void FloatBobsAroundTheStartHeight()
    {
        var rt = Make("float").AddComponent<RectTransform>();
        rt.anchoredPosition = new Vector2(7, 20);
        var bob = rt.gameObject.AddComponent<FloatingChoosenap>();
        bob.Amplitude = 10;
        bob.speed = 2;
        // y = 20 + Amplitude × sin(speed × t). At t = 0.5 s that is 20 + 10·sin(1) ≈ 28.41, while
        // x keeps its 7.
        Run(0.5f);
        Assert.Equal(7f, rt.anchoredPosition.x);
        Assert.Equal(20 + 10 * Math.Sin(1.0), rt.anchoredPosition.y, 3);
    }

    [Fact]
    public void RailChildMovesAgainstTheRail()
    {
        var rail = Scene<LessonMaintainRailPos>();
        var rt = rail.gameObject.AddComponent<RectTransform>();
        rail.child.anchoredPosition = new Vector2(5, 5);
        // The first frame records the child at (5,5). The child is then held at that point minus
        // the rail's position: rail (30,0) → child (-25,5), rail (10,4) → child (-5,1).
        Run(0.02f);
        rt.anchoredPosition = new Vector2(30, 0);
        Run(0.02f);
        Assert.Equal(new Vector2(-25, 5), rail.child.anchoredPosition);
        rt.anchoredPosition = new Vector2(10, 4);
        Run(0.02f);
        Assert.Equal(new Vector2(-5, 1), rail.child.anchoredPosition);
    }

    [Fact]
    public void IconZoomsOverAWhiteFadeAndBack()
    {
        var page = Make("page");
        var fade = Make("fade", page.transform).AddComponent<Image>();
        fade.color = new Color(1, 1, 1, 0);
        fade.gameObject.AddComponent<OldGirlWhiteFade>();
        var text = Make("text", page.transform).AddComponent<Animator>();
        var icon = Make("heart", page.transform).AddComponent<RectTransform>();
        // Four children, fade, text, heart and other, at sibling indices 0 to 3.
        Make("other", page.transform);
        var anim = icon.gameObject.AddComponent<Animator>();
        var zoom = icon.gameObject.AddComponent<OldGirlZoom>();
        zoom.targetRT = Make("target").AddComponent<RectTransform>();
        zoom.targetRT.anchoredPosition = new Vector2(100, 50);
        zoom.targetRT.localScale = new Vector3(2, 2, 2);
        zoom.whiteFade = fade.gameObject;
        zoom.textAnim = text;
        Run(0.02f);
        // Within a second Select moves the icon to the target's x of 100 and z scale of 2 and
        // plays "heart" and "enable". The fade reaches alpha 0.7 and catches rays. The order
        // becomes fade 1, icon 2, text 3, which leaves "other" at 0.
        zoom.Select();
        Run(1f);
        Assert.True(Plays(anim, "heart") && Plays(text, "enable") && fade.raycastTarget);
        Assert.Equal(new[] { 3, 2, 1 }, new[] { text.transform.GetSiblingIndex(), icon.GetSiblingIndex(), fade.transform.GetSiblingIndex() });
        Assert.Equal(100f, icon.anchoredPosition.x, 3);
        Assert.Equal(2f, icon.localScale.z, 3);
        Assert.Equal(0.7f, fade.color.a, 3);
        // A second Select plays "heartIcon" and "disable" and returns position, scale and alpha to
        // their starting values.
        zoom.Select();
        Run(1f);
        Assert.True(Plays(anim, "heartIcon") && Plays(text, "disable") && !fade.raycastTarget);
        Assert.Equal(0f, icon.anchoredPosition.x, 3);
        Assert.Equal(1f, icon.localScale.z, 3);
        Assert.Equal(0f, fade.color.a, 3);
    }

    [Fact]
    public void ReferencePagesPlayTheirTransitions()
    {
        var anim = Make("reference").AddComponent<Animator>();
        var pages = anim.gameObject.AddComponent<ReferencePageControl>();
        Run(0.02f);
        // NextPage plays the forward transitions, and PrevPage then plays them back in reverse
        // order.
        foreach (string state in new[] { "ref1to2", "ref2to3", "ref3to4" })
        {
            pages.NextPage();
            Assert.True(Plays(anim, state));
        }
        foreach (string state in new[] { "ref4to3", "ref3to2", "ref2to1" })
        {
            pages.PrevPage();
            Assert.True(Plays(anim, state));
        }
    }

    [Fact]
    public void StarsShowInTurn()
    {
        var stars = Scene<starScipt>();
        GameObject[] all = { stars._star1, stars._star2, stars._star3 };
        Array.ForEach(all, star => star.SetActive(false));
        // The first star shows by 0.3 s and the others follow 0.2 s apart, each playing its own
        // animator state.
        Run(0.1f);
        Assert.Equal("000", On(all));
        Run(0.2f);
        Assert.Equal("100", On(all));
        Run(0.2f);
        Assert.Equal("110", On(all));
        Run(0.2f);
        Assert.Equal("111", On(all));
        Assert.True(Plays(stars._starAni1, "Star") && Plays(stars._starAni2, "Star2") && Plays(stars._starAni3, "Star3"));
    }

    [Fact]
    public void CollisionsAreLogged()
    {
        TextWriter error = Console.Error;
        var log = new StringWriter();
        // Console.Error is redirected to capture logged lines. It is restored before the assert,
        // so a failing assert does not leave it redirected.
        Console.SetError(log);
        var ball = Make("ball");
        ball.AddComponent<colliderHitTest>();
        Run(0.06f);
        ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Make("wall") });
        var gone = Make("gone");
        UnityEngine.Object.Destroy(gone);
        ball.SendMessage("OnCollisionEnter", new Collision { gameObject = gone });
        Console.SetError(error);
        // Three frames, then the two collisions, must produce exactly this text in this order, one
        // newline-ended line per log.
        Assert.Equal("g\ng\ng\nh\nh\nHit\n", log.ToString());
    }
}
