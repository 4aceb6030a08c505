using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Eases the overlay toward 70 percent white when selected and toward clear otherwise.
/// </summary>
public class OldGirlWhiteFade : MonoBehaviour
{
    private Image IM;
    private bool selected;
    public void SetWhiteFade(bool val)
    {
        selected = val;
    }

    // Start is called before the first frame update
    void Start()
    {
        IM = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        if (selected)
        {
            // While shown, the overlay takes clicks so the things behind it can't be pressed.
            IM.raycastTarget = true;
            // Each frame it moves 30 percent of the remaining gap, so the fade slows as it nears
            // the target and never quite reaches it.
            IM.color = Color.Lerp(IM.color, new Color(1f, 1f, 1f, 0.7f), 0.3f);
        }
        else
        {
            IM.raycastTarget = false;
            IM.color = Color.Lerp(IM.color, new Color(1f, 1f, 1f, 0f), 0.3f);
        }
    }
}
