/*
 * Select toggles an icon between its rest pose and the position and scale of targetRT. Each toggle
 * plays the matching Animator states and switches the white fade and the text animation. Update
 * eases toward whichever pose is currently the target, and Start records the rest pose.
 */
using UnityEngine;

public class OldGirlZoom : MonoBehaviour
{
    public RectTransform targetRT;
    public GameObject whiteFade;

    public Animator textAnim;

    private RectTransform RT;
    private Vector2 oldPos;
    private Vector2 targetPos;
    private Vector3 oldScale;
    private Vector3 targetScale;
    private bool selected;

    public void Select()
    {
        if (selected)
        {
            targetPos = oldPos;
            targetScale = oldScale;
            GetComponent<Animator>().Play(gameObject.name + "Icon");
            textAnim.Play("disable");
            whiteFade.GetComponent<OldGirlWhiteFade>().SetWhiteFade(false);
        }
        else
        {
            targetPos = targetRT.anchoredPosition;
            targetScale = targetRT.transform.localScale;
            GetComponent<Animator>().Play(gameObject.name);
            textAnim.Play("enable");
            whiteFade.GetComponent<OldGirlWhiteFade>().SetWhiteFade(true);
            // Moves the text, this icon and the fade into the last three sibling slots so they
            // draw above the other children; the indices come from this object's parent, so they
            // line up only when all three share that parent.
            textAnim.transform.SetSiblingIndex(transform.parent.childCount - 1);
            transform.SetSiblingIndex(transform.parent.childCount - 2);
            whiteFade.transform.SetSiblingIndex(transform.parent.childCount - 3);
        }
        selected = !selected;
    }

    // Start is called before the first frame update
    void Start()
    {
        RT = GetComponent<RectTransform>();
        oldPos = RT.anchoredPosition;
        oldScale = transform.localScale;
        targetPos = oldPos;
        targetScale = oldScale;
    }

    // Update is called once per frame
    void Update()
    {
        // A factor of 0.3 closes 30% of the remaining gap each frame, e.g. 100 px off becomes 70,
        // then 49, so the speed depends on frame rate.
        RT.anchoredPosition = Vector2.Lerp(RT.anchoredPosition, targetPos, 0.3f);
        transform.localScale = Vector3.Lerp(transform.localScale, targetScale, 0.3f);
    }
}
