using UnityEngine;

public class ARFController : MonoBehaviour
{
    private void Awake()
    {
        // 1.7777… is 16:9. On wider screens height drives width; on narrower or exact 16:9 screens
        // width drives height.
        if ((double)Screen.width / Screen.height > 1.7777777777777777)
        {
            GetComponent<UnityEngine.UI.AspectRatioFitter>().aspectMode = UnityEngine.UI.AspectRatioFitter.AspectMode.HeightControlsWidth;
        }
        else
        {
            GetComponent<UnityEngine.UI.AspectRatioFitter>().aspectMode = UnityEngine.UI.AspectRatioFitter.AspectMode.WidthControlsHeight;
        }
    }

    /// <summary>
    /// Checked every frame, so resizing or rotating the window switches the mode.
    /// </summary>
    private void Update()
    {
        if ((double)Screen.width / Screen.height > 1.7777777777777777)
        {
            GetComponent<UnityEngine.UI.AspectRatioFitter>().aspectMode = UnityEngine.UI.AspectRatioFitter.AspectMode.HeightControlsWidth;
        }
        else
        {
            GetComponent<UnityEngine.UI.AspectRatioFitter>().aspectMode = UnityEngine.UI.AspectRatioFitter.AspectMode.WidthControlsHeight;
        }
    }
}
