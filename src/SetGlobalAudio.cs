/*
 * Stores a mute flag in PlayerPrefs and applies it every frame to the AudioSources found at Start.
 * A stored 1 mutes looping sources only and shows the Muted icon; any other value, or no key,
 * unmutes them all.
 */
using UnityEngine;

public class SetGlobalAudio : MonoBehaviour
{
    public GameObject Muted;
    public GameObject NotMuted;
    private AudioSource[] ASs;

    public void SetMute(int val)
    {
        PlayerPrefs.SetInt("Muted", val);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Sources created after Start are not in this array and are never affected.
        ASs = FindObjectsOfType<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.HasKey("Muted") && PlayerPrefs.GetInt("Muted") == 1)
        {
            foreach (AudioSource AS in ASs)
            {
                if (AS.loop)
                {
                    AS.mute = true;
                }
            }
            Muted.SetActive(true);
            NotMuted.SetActive(false);
        }
        else
        {
            foreach (AudioSource AS in ASs)
            {
                AS.mute = false;
            }
            NotMuted.SetActive(true);
            Muted.SetActive(false);
        }
    }
}
