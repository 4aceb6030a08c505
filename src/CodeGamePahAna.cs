/*
 * Drives a two-part step-through sequence by switching GameObjects on and off. In the first part,
 * each step method shows one pad from _pad2 to _pad11 and at most one matching button, and hides
 * the other pads, _But2 to _But10 and _NextBut, so the last step called decides what is visible.
 * TEST does the same after a four-second _Ani animation. NextBTM ends that part and shows _Plub1.
 * The paper methods then step through _Plub2 to _Plub6 with one _Butp button each, until bin1
 * hides them all. No step counter is stored; each method sets visibility directly.
 */
using UnityEngine;
using System.Collections;

public class CodeGamePahAna : MonoBehaviour {
    /// <summary>
    /// _pad1 is hidden only by NextBTM; the step methods leave it as it is.
    /// </summary>
    public GameObject _pad1;

    public GameObject _pad2;
    public GameObject _pad3;
    public GameObject _pad4;
    public GameObject _pad5;
    public GameObject _pad6;
    public GameObject _pad7;
    public GameObject _pad8;
    public GameObject _pad9;
    public GameObject _pad10;
    public GameObject _pad11;

    /// <summary>
    /// _But1 is touched only by Step1, which hides it; _But2 to _But10 are set by every step
    /// method.
    /// </summary>
    public GameObject _But1;
    public GameObject _But2;
    public GameObject _But3;
    public GameObject _But4;
    public GameObject _But5;
    public GameObject _But6;
    public GameObject _But7;
    public GameObject _But8;
    public GameObject _But9;
    public GameObject _But10;

    /// <summary>
    /// _NextBut is shown only by Step10 and hidden by every other step method and by NextBTM.
    /// </summary>
    public GameObject _NextBut;
    public GameObject _Ani;
    /// <summary>
    /// _skip is shown by Step3 and hidden by Step1 and TEST; the other methods leave it unchanged.
    /// </summary>
    public GameObject _skip;
    /// <summary>
    /// _Plub1 to _Plub6 and the _Butp buttons belong to the second part that NextBTM opens; the
    /// step methods never touch them.
    /// </summary>
    public GameObject _Plub1, _Plub2, _Plub3, _Plub4, _Plub5, _Plub6; 
    public GameObject _Butp5, _Butp2, _Butp3, _Butp4;
    /// <summary>
    /// Shows _pad2 with _But2, and also hides _But1 and _skip, which the later steps mostly leave
    /// alone.
    /// </summary>
    public void Step1()
    {
        _But1.SetActive(false);
        _But2.SetActive(true);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _skip.SetActive(false);
        // _pad11 and _NextBut are hidden here too, so calling Step1 after Step10 returns the first
        // part to its first step.
        _pad11.SetActive(false);

        _pad2.SetActive(true);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _NextBut.SetActive(false);
    }

    /// <summary>
    /// Shows _pad3 with _But3; unlike Step1, it does not touch _But1 or _skip.
    /// </summary>
    public void Step2()
    {
        _But2.SetActive(false);
        _But3.SetActive(true);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(true);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _pad11.SetActive(false);
        _NextBut.SetActive(false);
    }

    /// <summary>
    /// This is a coroutine, so it is started through ActivateCoroutine("TEST") rather than called
    /// directly. It shows _Ani and hides _skip at once, waits four seconds of scaled time, then
    /// hides _Ani and leaves _pad5 with _But5 visible. Example: started at t=0, _Ani shows from 0 s
    /// to 4 s and _pad5 appears at 4 s.
    /// </summary>
    IEnumerator TEST()
    {
        _Ani.SetActive(true);
        _skip.SetActive(false);
        yield return new WaitForSeconds(4f);
        _Ani.SetActive(false);


        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(true);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _skip.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(true);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _pad11.SetActive(false);
        _NextBut.SetActive(false);
    }


    /// <summary>
    /// Unity looks up the coroutine by its exact method name on this component, so the string must
    /// match, such as "TEST"; an unknown name starts nothing.
    /// </summary>
    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }

    /// <summary>
    /// Shows _pad4 with no numbered button visible; _skip is shown here instead.
    /// </summary>
    public void Step3()
    {
        _skip.SetActive(true);
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(true);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _pad11.SetActive(false);
        _NextBut.SetActive(false);
    }
    /// <summary>
    /// Shows _pad5 like the end of TEST, but hides every numbered button, _But5 included, skips the
    /// _Ani wait and leaves _skip unchanged.
    /// </summary>
    public void Step4()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(true);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _pad11.SetActive(false);
        _NextBut.SetActive(false);
    }
    /// <summary>
    /// Shows _pad6 with _But6. Step6 to Step9 follow the same pattern, each moving one pad and one
    /// button further, up to _pad10 with _But10.
    /// </summary>
    public void Step5()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(true);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad11.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(true);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _NextBut.SetActive(false);
    }
    public void Step6()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(true);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad11.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(true);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _NextBut.SetActive(false);
    }
    public void Step7()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(true);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad11.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(true);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _NextBut.SetActive(false);
    }
    public void Step8()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(true);
        _But10.SetActive(false);
        _pad11.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(true);
        _pad10.SetActive(false);
        _NextBut.SetActive(false);
    }
    public void Step9()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(true);
        _pad11.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(true);
        _NextBut.SetActive(false);
    }
    /// <summary>
    /// The only step that reveals _NextBut; it shows _pad11 and hides every numbered button.
    /// </summary>
    public void Step10()
    {
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad11.SetActive(true);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _NextBut.SetActive(true);
    }

    /// <summary>
    /// Hides _pad1, _pad2 to _pad11, _But2 to _But10 and _NextBut, then shows _Plub1 to start the
    /// second part; _But1 and _skip keep their current state.
    /// </summary>
    public void NextBTM()
    {
        _pad1.SetActive(false);
        _But2.SetActive(false);
        _But3.SetActive(false);
        _But4.SetActive(false);
        _But5.SetActive(false);
        _But6.SetActive(false);
        _But7.SetActive(false);
        _But8.SetActive(false);
        _But9.SetActive(false);
        _But10.SetActive(false);
        _pad11.SetActive(false);
        _pad2.SetActive(false);
        _pad3.SetActive(false);
        _pad4.SetActive(false);
        _pad5.SetActive(false);
        _pad6.SetActive(false);
        _pad7.SetActive(false);
        _pad8.SetActive(false);
        _pad9.SetActive(false);
        _pad10.SetActive(false);
        _NextBut.SetActive(false);
        _Plub1.SetActive(true);
    }

    /// <summary>
    /// Each paper method shows the next _Plub and hides the other five. paper1 pairs _Plub2 with
    /// _Butp5, while paper2 to paper4 pair _Plub3 to _Plub5 with _Butp2 to _Butp4.
    /// </summary>
    public void paper1()
    {
        _Plub1.SetActive(false);
        _Plub2.SetActive(true);
        _Plub3.SetActive(false);
        _Plub4.SetActive(false);
        _Plub5.SetActive(false);
        _Plub6.SetActive(false);
        _Butp5.SetActive(true);
        _Butp2.SetActive(false);
        _Butp3.SetActive(false);
        _Butp4.SetActive(false);
    }
    public void paper2()
    {
        _Plub1.SetActive(false);
        _Plub2.SetActive(false);
        _Plub3.SetActive(true);
        _Plub4.SetActive(false);
        _Plub5.SetActive(false);
        _Plub6.SetActive(false);
        _Butp5.SetActive(false);
        _Butp2.SetActive(true);
        _Butp3.SetActive(false);
        _Butp4.SetActive(false);
    }
    public void paper3()
    {
        _Plub1.SetActive(false);
        _Plub2.SetActive(false);
        _Plub3.SetActive(false);
        _Plub4.SetActive(true);
        _Plub5.SetActive(false);
        _Plub6.SetActive(false);
        _Butp5.SetActive(false);
        _Butp2.SetActive(false);
        _Butp3.SetActive(true);
        _Butp4.SetActive(false);
    }
    public void paper4()
    {
        _Plub1.SetActive(false);
        _Plub2.SetActive(false);
        _Plub3.SetActive(false);
        _Plub4.SetActive(false);
        _Plub5.SetActive(true);
        _Plub6.SetActive(false);
        _Butp5.SetActive(false);
        _Butp2.SetActive(false);
        _Butp3.SetActive(false);
        _Butp4.SetActive(true);
    }
    /// <summary>
    /// Shows _Plub6 with every _Butp button hidden, so no paper button stays visible after this
    /// step.
    /// </summary>
    public void paper5()
    {
        _Plub1.SetActive(false);
        _Plub2.SetActive(false);
        _Plub3.SetActive(false);
        _Plub4.SetActive(false);
        _Plub5.SetActive(false);
        _Plub6.SetActive(true);
        _Butp5.SetActive(false);
        _Butp2.SetActive(false);
        _Butp3.SetActive(false);
        _Butp4.SetActive(false);
    }
    /// <summary>
    /// Hides all six _Plub objects and all four _Butp buttons, leaving nothing of the second part
    /// visible.
    /// </summary>
    public void bin1()
    {
        _Plub1.SetActive(false);
        _Plub2.SetActive(false);
        _Plub3.SetActive(false);
        _Plub4.SetActive(false);
        _Plub5.SetActive(false);
        _Plub6.SetActive(false);
        _Butp5.SetActive(false);
        _Butp2.SetActive(false);
        _Butp3.SetActive(false);
        _Butp4.SetActive(false);
    }
}
