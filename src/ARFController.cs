/*
 * Keeps the sibling AspectRatioFitter's mode matched to the screen shape, setting it once in Awake
 * and again every frame in Update so that a resize or rotation takes effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class ARFController : MonoBehaviour
{
    private void Awake()
    {
        // On screens wider than 16:9 height drives width; on narrower or exact 16:9 screens width
        // drives height.
        if ((double)Screen.width / Screen.height > 16.0 / 9.0)
        {
            GetComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.HeightControlsWidth;
        }
        else
        {
            GetComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.WidthControlsHeight;
        }
    }

    /// <summary>
    /// Repeats the Awake test each frame. For example, 2560x1080 (about 2.37) picks
    /// HeightControlsWidth, while 1920x1080 equals 16:9 exactly and picks WidthControlsHeight.
    /// </summary>
    private void Update()
    {
        if ((double)Screen.width / Screen.height > 16.0 / 9.0)
        {
            GetComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.HeightControlsWidth;
        }
        else
        {
            GetComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.WidthControlsHeight;
        }
    }
}
