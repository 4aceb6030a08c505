using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs every Text found at start through ThaiFontAdjuster on every frame; texts added later are
/// not included.
/// </summary>
public class SceneTextAdjuster : MonoBehaviour
{
    private Text[] texts;

    // Start is called before the first frame update
    void Start()
    {
        texts = FindObjectsOfType<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        foreach (Text t in texts)
        {
            t.text = ThaiFontAdjuster.Adjust(t.text);
        }
    }
}
