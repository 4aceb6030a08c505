/*
 * Loads scenes from UI events, either at once with LoadScene or after 1 or 5 seconds through
 * Invoke. The delayed name is kept in Sname, so a second delayed call made before the first fires
 * makes both pending loads use the newer name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class button : MonoBehaviour
{
    private string Sname;

    public void InvokeLoadScene(string sceneName)
    {
        Sname = sceneName;
        Invoke(nameof(Load), 1);
    }

    public void InvokeLoadScene5Sec(string sceneName)
    {
        Sname = sceneName;
        Invoke(nameof(Load), 5);
    }

    private void Load()
    {
        SceneManager.LoadScene(Sname);
    }

    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
