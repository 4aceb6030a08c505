/*
 * Shows one named animation object and dims the main camera's AudioSource to 0.1, then Update
 * restores it to 0.2 once the object's clip length has counted down.
 */
using UnityEngine;

public class LearnBodyAnimationControl : MonoBehaviour
{
    public GameObject[] animations;
    private float countdown;

    public void TurnOn(string name)
    {
        foreach (GameObject go in animations)
        {
            go.SetActive(false);
            // Every entry is hidden first and only a name match is reshown; if nothing matches,
            // the countdown keeps its old value.
            if (go.name == name)
            {
                go.SetActive(true);
                Camera.main.GetComponent<AudioSource>().volume = 0.1f;
                countdown = go.GetComponent<AudioSource>().clip.length;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (countdown > 0) {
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
