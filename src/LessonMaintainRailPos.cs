using UnityEngine;

/// <summary>
/// Moves the child the opposite way by whatever this rect moved since the last frame, so the child
/// seems to stay put while the parent slides.
/// </summary>
public class LessonMaintainRailPos : MonoBehaviour
{
    public RectTransform child;
    private RectTransform RT;
    private Vector2 lastPos;
    // Start is called before the first frame update
    void Start()
    {
        RT = GetComponent<RectTransform>();
        lastPos = RT.anchoredPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // Example: parent moves 30 to the right, so the child moves 30 to the left.
        child.anchoredPosition -= RT.anchoredPosition - lastPos;
        lastPos = RT.anchoredPosition;
    }
}
