/*
 * Toggles a page between its normal layout and a zoomed layout copied from the infoSelected and
 * picSelected rects. Start records the original positions and sizes, and Switch sets new targets,
 * starts or stops the AudioSource and adjusts the background volume through BloodSetactive. Update
 * then eases info and pic toward those targets every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BloodZoom : MonoBehaviour
{
    public RectTransform info;
    public RectTransform pic;
    public RectTransform infoSelected;
    public RectTransform picSelected;
    public bool selected;
    private Vector3 oldInfoPos;
    private Vector3 oldPicPos;
    private Vector3 oldInfoDelta;
    private Vector3 oldPicDelta;
    private Vector3 targetInfoPos;
    private Vector3 targetPicPos;
    private Vector3 targetInfoDelta;
    private Vector3 targetPicDelta;
    private Vector3 newPos;

    private void OnEnable()
    {
        if (selected)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    public void Switch()
    {
        if (selected)
        {
            targetInfoPos = oldInfoPos;
            targetInfoDelta = oldInfoDelta;
            targetPicPos = oldPicPos;
            targetPicDelta = oldPicDelta;
            GetComponent<AudioSource>().Stop();

            GameObject.Find("Main Camera").GetComponent<BloodSetactive>().SetVolume(0.4f);
        } else
        {
            targetInfoPos = infoSelected.position;
            targetInfoDelta = infoSelected.sizeDelta;
            targetPicPos = picSelected.position;
            targetPicDelta = picSelected.sizeDelta;
            // Moves info to sibling index 1, which changes its draw order among its siblings.
            info.transform.SetSiblingIndex(1);
            GetComponent<AudioSource>().Play();

            GameObject.Find("Main Camera").GetComponent<BloodSetactive>().SetVolume(0.1f);
        }
        // Flipped after the branch, so each branch acts on the previous state.
        selected = !selected;
    }

    private void Start()
    {
        oldInfoPos = info.position;
        oldPicPos = pic.position;
        oldInfoDelta = info.sizeDelta;
        oldPicDelta = pic.sizeDelta;
        // Targets start at the original values, so Update holds the rects still until the first
        // Switch.
        targetInfoPos = oldInfoPos;
        targetInfoDelta = oldInfoDelta;
        targetPicPos = oldPicPos;
        targetPicDelta = oldPicDelta;
    }

    private void Update()
    {
        // Covers 30% of the remaining gap each frame, so the speed depends on frame rate; a
        // 100-unit gap shrinks to 70, then 49, then 34.3.
        info.position = Vector3.Lerp(info.position, targetInfoPos, 0.3f);
        info.sizeDelta = Vector2.Lerp(info.sizeDelta, targetInfoDelta, 0.3f);
        pic.position = Vector3.Lerp(pic.position, targetPicPos, 0.3f);
        pic.sizeDelta = Vector2.Lerp(pic.sizeDelta, targetPicDelta, 0.3f);
    }
}
