/*
 * Works like ButtonBounceV2 but wobbles localScale uniformly around 1 instead of sizeDelta. It
 * uses the same bounceType modes and allowBouncing gate, and its Continuous timer starts counting
 * immediately.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButtonBounceV2Scale : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public float scaleDelta;
    public float bounceTime;
    private float _countdown;
    public float _delay;
    public enum BounceType { None, Continuous, OnPointerEnterExit };
    public BounceType bounceType;
    private bool bouncing = false;
    public bool allowBouncing = true;

    void Start()
    {
        // The first Continuous bounce fires on the first frame, since the timer starts full.
        _countdown = _delay;
    }

    private IEnumerator Bounce()
    {
        bouncing = true;
        float progress = 0;
        while (progress < Mathf.PI * 2)
        {
            // Each axis is 1 + (1 − t)·sin·scaleDelta. For example, scaleDelta 0.2 at a quarter
            // cycle gives 1 + 0.75 × 1 × 0.2 = 1.15.
            transform.localScale = Vector3.one + Vector3.Lerp(Vector3.one, Vector3.zero, progress / (Mathf.PI * 2)) * Mathf.Sin(progress) * scaleDelta;
            progress += Time.deltaTime * (1f / bounceTime) * 2 * Mathf.PI;
            yield return null;
        }
        // Resets to exactly 1, not to the scale the object had before, so a non-unit starting
        // scale is replaced.
        transform.localScale = Vector3.one;
        bouncing = false;
    }

    public void SetAllowBouncing(bool val)
    {
        allowBouncing = val;
    }

    public void StartBounce()
    {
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
