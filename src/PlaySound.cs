/*
 * Plays clip once on this object's AudioSource; PlayOneShot lets repeated calls overlap.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour
{
    public AudioClip clip;
    public void Play()
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
