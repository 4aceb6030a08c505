/*
 * Runs the same fading size wobble as ButtonBounce, triggered by bounceType. None never bounces on
 * its own, Continuous bounces every _delay seconds once startDelay has elapsed, and
 * OnPointerEnterExit bounces when the pointer enters or leaves. allowBouncing, settable through
 * SetAllowBouncing, gates every bounce, including direct StartBounce calls.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButtonBounceV2 : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public float heightDelta;
    public float widthDelta;
    public float bounceTime;
    private float _countdown;
    public float _delay;
    public float startDelay;
    public enum BounceType { None, Continuous, OnPointerEnterExit };
    public BounceType bounceType;
    private float originalHeight;
    private float originalWidth;
    private bool bouncing = false;
    public bool allowBouncing = true;

    private RectTransform RT;

    void Start()
    {
        RT = GetComponent<RectTransform>();
        originalWidth = RT.sizeDelta.x;
        originalHeight = RT.sizeDelta.y;
        // Starting at _delay makes the first Continuous bounce fire on the first counted frame
        // instead of after a full wait.
        _countdown = _delay;
    }

    private IEnumerator Bounce()
    {
        bouncing = true;
        float progress = 0;
        while (progress < Mathf.PI * 2)
        {
            RT.sizeDelta = new Vector2(originalWidth + Mathf.Lerp(widthDelta, 0, progress / (Mathf.PI * 2)) * Mathf.Sin(progress), originalHeight + Mathf.Lerp(heightDelta, 0, progress / (Mathf.PI * 2)) * Mathf.Sin(progress));
            progress += Time.deltaTime * (1f / bounceTime) * 2 * Mathf.PI;
            yield return null;
        }
        RT.sizeDelta = new Vector2(originalWidth, originalHeight);
        bouncing = false;
    }

    public void SetAllowBouncing(bool val)
    {
        allowBouncing = val;
    }

    public void SetBounceMode(string type)
    {
        // An unrecognised string leaves bounceType unchanged.
        switch (type)
        {
            case "None":
                bounceType = BounceType.None;
                break;
            case "Continuous":
                bounceType = BounceType.Continuous;
                break;
            case "OnPointerEnterExit":
                bounceType = BounceType.OnPointerEnterExit;
                break;
        }
    }

    public void StartBounce()
    {
        // A running bounce is never restarted, so rapid enter and exit events during one bounce
        // are dropped.
        if (!bouncing && allowBouncing)
        {
            StartCoroutine(Bounce());
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (bounceType == BounceType.OnPointerEnterExit)
        {
            StartBounce();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (bounceType == BounceType.OnPointerEnterExit)
        {
            StartBounce();
        }
    }

    void Update()
    {
        // Behaves as an if: each frame it subtracts deltaTime and returns until startDelay reaches
        // zero, so 1 s at 60 fps skips about 60 frames. The field is consumed, so the wait happens
        // only once, and pointer bounces are not held back by it.
        while (startDelay > 0)
        {
            startDelay -= Time.deltaTime;
            return;
        }

        if (bounceType == BounceType.Continuous)
        {
            _countdown += Time.deltaTime;
            if (_countdown >= _delay)
            {
                StartBounce();
                _countdown -= _delay;
            }
        }
    }
}
