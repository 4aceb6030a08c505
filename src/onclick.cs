/*
 * Each call hides all of Q and shows one entry not yet shown, picked at random; ch marks shown
 * entries with -1.
 */
using UnityEngine;

public class onclick : MonoBehaviour
{
    int randomnumber;
    public GameObject[] Q;
    public GameObject[] Info;
    int qnum;
    int[] ch;
    void Start()
    {
        qnum = Q.Length;
        ch = new int[qnum];
        for (int i = 0; i < qnum; i++) {
            ch[i] = 0;
        }
    }

    public void Button_OnclickCon()
    {
        for(int i = 0; i < qnum; i++) {
            Q[i].SetActive(false);
        }
        // Once no 0 remains in ch, every entry stays hidden.
        if (System.Array.IndexOf(ch, 0) < 0) return;
        randomnumber = Random.Range(0, qnum);
        for (int i = 0; i < qnum; i++)
        {
            // A pick that was already shown is redrawn; e.g. with ch = [-1, 0, -1] the draw
            // repeats until it lands on 1.
            if(i == randomnumber && ch[randomnumber]==-1)
            {
                randomnumber = Random.Range(0, qnum);
                // The loop's ++ restarts the scan at 0, so every index is compared with the new pick.
                i = -1;
            }
            if (i == randomnumber && ch[randomnumber] == 0)
            {
                Q[i].SetActive(true);
                Debug.Log(i);
                ch[i] = -1;
                // Setting i to qnum ends the loop once a pick is made.
                i = qnum;
            }
            
        }
    }
    
    

}
