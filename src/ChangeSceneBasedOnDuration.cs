/*
 * Loads sceneName after the VideoPlayer clip's length in seconds, timed by Invoke from Start
 * rather than by playback. A missing clip makes Start throw.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class ChangeSceneBasedOnDuration : MonoBehaviour
{
    private VideoPlayer VP;
    public string sceneName;

    void Start()
    {
        VP = GetComponent<VideoPlayer>();
        Invoke("Load", (float) VP.clip.length);
    }

    public void Load()
    {
        SceneManager.LoadScene(sceneName);
    }
}
