/*
 * Runs a shuffled quiz and shows a score at the end. Start shuffles _Que and _Info together and
 * shows the first question. An answer, started by coroutine name through ActivateCoroutine, plays
 * a ball and then a win or lose animation over 3 seconds, scores a point for TTRUE and FTRUE, and
 * leaves blackFade and the _Info entry showing. NextQuestion then advances x, or after the last
 * question writes the score and plays the score animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuestionScrip : MonoBehaviour
{
    public GameObject QuestionCanvas;
    public GameObject ScoreCanvas;
    public Text scoreText;
    public GameObject[] _Que;
    public GameObject[] _Info;
    public GameObject _BallT;
    public GameObject _BallF;
    public GameObject _ball;
    public GameObject _PassiveAni;
    public GameObject _WinAni;
    public GameObject _LoseAni;
    public GameObject blackFade;
    public float _time;
    private bool inProgress = false;
    private int x = 0;
    private int score = 0;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < _Que.Length; i++)
        {
            // Random.Range with ints excludes the upper bound, so randInt is 0 to Length - 1; e.g.
            // with 3 questions, i = 0 and randInt = 2 swap the first and last.
            int randInt = Random.Range(0, _Que.Length);
            GameObject tmp = _Que[i];
            _Que[i] = _Que[randInt];
            _Que[randInt] = tmp;
            // The same swap is applied to _Info so each question stays paired with its
            // explanation; _Info must be at least as long as _Que.
            tmp = _Info[i];
            _Info[i] = _Info[randInt];
            _Info[randInt] = tmp;
        }
        // An empty _Que throws here.
        _Que[0].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// NextQuestion is not gated by inProgress; a call after the score is shown uses x equal to
    /// _Que.Length and indexes past the arrays.
    /// </summary>
    public void NextQuestion()
    {
        blackFade.SetActive(false);
        _ball.SetActive(true);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _WinAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(false);
        _Que[x].SetActive(false);
        // x advances before the end check, so after the last of 5 questions x is 5.
        x++;
        if (x == _Que.Length)
        {
            // e.g. 3 correct answers out of 5 gives "3/5".
            scoreText.text = score.ToString() + "/" + _Que.Length;
            blackFade.SetActive(true);
            // x - 1 is the final index, so the last question is shown again behind the score.
            _Que[x - 1].SetActive(true);
            QuestionCanvas.GetComponent<Animator>().Play("questionShowScore");
        }
        else
        {
            _Que[x].SetActive(true);
        }
    }

    IEnumerator TTRUE()
    {
        inProgress = true;
        score++;
        _Que[x].SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(true);
        _BallF.SetActive(false);
        yield return new WaitForSeconds(1f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _PassiveAni.SetActive(false);
        _WinAni.SetActive(true);
        yield return new WaitForSeconds(2f);
        blackFade.SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _WinAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(true);
        inProgress = false;
    }
    IEnumerator ffalse()
    {
        inProgress = true;
        _Que[x].SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(true);
        yield return new WaitForSeconds(1f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _PassiveAni.SetActive(false);
        _LoseAni.SetActive(true);
        yield return new WaitForSeconds(2f);
        blackFade.SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _LoseAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(true);
        inProgress = false;
    }
    /// <summary>
    /// FTRUE shows the false ball but scores a point, while tfalse shows the true ball without one,
    /// so the ball shown and the scoring are set separately.
    /// </summary>
    IEnumerator FTRUE()
    {
        inProgress = true;
        score++;
        _Que[x].SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(true);
        yield return new WaitForSeconds(1f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _PassiveAni.SetActive(false);
        _WinAni.SetActive(true);
        yield return new WaitForSeconds(2f);
        blackFade.SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _WinAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(true);
        inProgress = false;
    }
    IEnumerator tfalse()
    {
        inProgress = true;
        _Que[x].SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(true);
        _BallF.SetActive(false);
        yield return new WaitForSeconds(1f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _PassiveAni.SetActive(false);
        _LoseAni.SetActive(true);
        yield return new WaitForSeconds(2f);
        blackFade.SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _LoseAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(true);
        inProgress = false;
    }
    public void ActivateCoroutine(string coroutineName)
    {
        // Calls made while inProgress is set are dropped, not queued, so overlapping answers
        // cannot change score or the shared objects.
        if (inProgress)
        {
            return;
        }
        StartCoroutine(coroutineName);
    }
}
