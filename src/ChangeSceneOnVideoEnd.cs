/*
 * Loads sceneName 0.1 s before the VideoPlayer clip's length has elapsed since Start, so a 12 s
 * clip loads at 11.9 s. Start needs a clip assigned.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class ChangeSceneOnVideoEnd : MonoBehaviour
{
    private VideoPlayer VP;
    public string sceneName;

    void Start()
    {
        VP = GetComponent<VideoPlayer>();
        Invoke("Load", (float) VP.clip.length - 0.1f);
    }

    public void Load()
    {
        SceneManager.LoadScene(sceneName);
    }
}
