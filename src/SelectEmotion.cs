/*
 * Shows one of emos by index and dims the main camera's AudioSource to 0.1, then Update restores
 * it to 0.2 once that entry's clip length has counted down.
 */
using UnityEngine;

public class SelectEmotion : MonoBehaviour
{
    public GameObject[] emos;
    private float countdown;

    public void ChangeEmotion(int val)
    {
        foreach(GameObject go in emos)
        {
            go.SetActive(false);
        }
        // All entries are hidden before indexing, so an out-of-range val throws with every emotion
        // hidden.
        emos[val].SetActive(true);
        Camera.main.GetComponent<AudioSource>().volume = 0.1f;
        countdown = emos[val].GetComponent<AudioSource>().clip.length;

    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (countdown > 0)
        {
            countdown -= Time.deltaTime;
            if (countdown <= 0)
            {
                Camera.main.GetComponent<AudioSource>().volume = 0.2f;
            }
        }
        else
        {
            countdown = 0;
        }
    }
}
