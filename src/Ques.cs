/*
 * Runs the questions in _Que order using index x. TTRUE or ffalse, started by name through
 * ActivateCoroutine, shows the true or false ball for 1 second and the win or lose animation for 2
 * seconds. It then shows the matching _Info entry for 10 seconds before hiding the question and
 * showing the next one. x is also incremented after the last question, so it ends equal to
 * _Que.Length, and a further answer would index past both arrays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ques : MonoBehaviour
{
    public  GameObject _baby; //아기
    public GameObject _fall;
    public GameObject[] _Que;
    public GameObject[] _Info;
    public GameObject _BallT;
    public GameObject _BallF;
    public GameObject _ball;
    public GameObject _PassiveAni;
    public GameObject _WinAni;
    public GameObject _LoseAni;
    /// <summary>
    /// Public, so the inspector value sets the starting question; _Info must be at least as long as
    /// _Que.
    /// </summary>
    public int x = 0;
    
    // Start is called before the first frame update
    void Start()
    {
   
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator TTRUE()
    {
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
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _WinAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(true);
        

        yield return new WaitForSeconds(10f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _WinAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(false);
        _Que[x].SetActive(false);
        // The bound check only skips showing a next question that does not exist; x still advances
        // below.
        if (x + 1 < _Que.Length)
        {
            _Que[x + 1].SetActive(true);
        }
        x++;
        


    }
    IEnumerator ffalse()
    {
        Debug.Log(_Que.Length);
        _Que[x].SetActive(true);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(true);
        yield return new WaitForSeconds(1f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _PassiveAni.SetActive(false);
        _WinAni.SetActive(false);
        _LoseAni.SetActive(true);
        yield return new WaitForSeconds(2f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _LoseAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(true);


        yield return new WaitForSeconds(10f);
        _ball.SetActive(false);
        _BallT.SetActive(false);
        _BallF.SetActive(false);
        _WinAni.SetActive(false);
        _PassiveAni.SetActive(true);
        _Info[x].SetActive(false);
        _Que[x].SetActive(false);
        if (x + 1 < _Que.Length)
        {
            _Que[x + 1].SetActive(true);
        }
        x++;

    }
    /// <summary>
    /// Calls are not blocked while an answer is running, so two quick calls start two coroutines
    /// and each one advances x.
    /// </summary>
    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }
}
