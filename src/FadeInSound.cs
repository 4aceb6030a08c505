using System.Collections;
using UnityEngine;

/// <summary>
/// Fades every AudioSource present at start from silence up to its own volume.
/// </summary>
public class FadeInSound : MonoBehaviour
{

    AudioSource[] AllAS;
    float[] originalVolume;
    public float fadeSpeed = 0.5f;

    void Start()
    {
        // Find and store all AudioSources.
        AllAS = FindObjectsOfType<AudioSource>();
        originalVolume = new float[AllAS.Length];

        // Store original AudioSources volume.
        for (int c = 0; c < AllAS.Length; c++)
        {
            originalVolume[c] = AllAS[c].volume;
        }
        StartCoroutine("Fade");
    }

    IEnumerator Fade()
    {
        // Gradually raise the AudioSource volume.
        float progress = 0;
        // At 0.5 per second the fade lasts about 2 seconds; zero or negative fadeSpeed never ends.
        while (progress < 1)
        {
            for (int i = 0; i < AllAS.Length; i++)
            {
                AllAS[i].volume = Mathf.Lerp(0, originalVolume[i], progress);
            }
            // Tied to frame time, so a paused timeScale stalls the fade.
            progress += fadeSpeed * Time.deltaTime;
            yield return null;
        }

        // Ensure that the original volume is restored. Avoid possible rounding errors.
        for (int i = 0; i < AllAS.Length; i++)
        {
            AllAS[i].volume = originalVolume[i];
        }
    }
}
