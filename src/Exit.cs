using UnityEngine;

public class Exit : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Has no effect while playing in the Unity editor.
    /// </summary>
    public void Quitgame()
    {
        Application.Quit();

    }
}
