/*
 * Reveals five objects as the AudioSource's playback time passes each fifth of totalTime. Once
 * totalTime is reached, it lowers the volume to 0.5 a single time, enables the five Buttons, and
 * rocks all five together with a sine rotation.
 */
using UnityEngine;
using UnityEngine.UI;

public class rotate : MonoBehaviour
{

    private float _time;
    public float speed;
    public float Amplitude;
    public float totalTime;
    public GameObject pc1;
    public GameObject pc2;
    public GameObject pc3;
    public GameObject pc4;
    public GameObject pc5;
    private bool changed;
    private float progress;
    AudioSource AS;
    
    // Start is called before the first frame update
    void Start()
    {
        AS = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

        _time = AS.time;
        // progress counts from the first frame regardless of playback and only sets the sine
        // phase.
        progress += Time.deltaTime;


        pc1.SetActive(true);
        // e.g. with totalTime 10, pc2 appears at 2 s, pc3 at 4, pc4 at 6 and pc5 at 8; objects are
        // only ever activated here.
        if(_time >= totalTime / 5.0f)
        {
            pc2.SetActive(true);
        }
        if(_time >= totalTime * 2.0f / 5.0f)
        {
            pc3.SetActive(true);
        }
        if(_time >= totalTime * 3.0f / 5.0f)
        {
            pc4.SetActive(true);
        }
        if(_time >= totalTime * 4.0f / 5.0f)
        {
            pc5.SetActive(true);
        }

        if (_time >= totalTime)
        {

            if (!changed)
            {
                AS.volume = 0.5f;
                changed = true;
            }

            pc1.GetComponent<Button>().enabled = true;
            pc2.GetComponent<Button>().enabled = true;
            pc3.GetComponent<Button>().enabled = true;
            pc4.GetComponent<Button>().enabled = true;
            pc5.GetComponent<Button>().enabled = true;
            // The angle in degrees is sin(progress * speed) * Amplitude, e.g. Amplitude 10 swings
            // between -10 and 10.
            pc1.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Sin(progress*speed) * Amplitude);
            pc2.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Sin(progress * speed) * Amplitude);
            pc3.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Sin(progress * speed) * Amplitude);
            pc4.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Sin(progress * speed) * Amplitude);
            pc5.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Sin(progress * speed) * Amplitude);
        }

    }
}
