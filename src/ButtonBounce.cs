/*
 * Every delay seconds, wobbles the RectTransform's size with a sine wave that fades out over
 * bounceTime seconds, then restores the size recorded in Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ButtonBounce : MonoBehaviour
{
    public float heightDelta;
    public float widthDelta;
    public float bounceTime;
    public float delay;
    private float countdown;
    private float originalHeight;
    private float originalWidth;
    private bool bouncing = false;

    private RectTransform RT;

    void Start()
    {
        RT = GetComponent<RectTransform>();
        originalWidth = RT.sizeDelta.x;
        originalHeight = RT.sizeDelta.y;
    }

    private IEnumerator Bounce()
    {
        bouncing = true;
        float progress = 0;
        while (progress < Mathf.PI * 2)
        {
            // The amplitude falls linearly to zero over one sine cycle. For example, widthDelta 20
            // at progress π/2 adds 20 × 0.75 × 1 = 15 to the width.
            RT.sizeDelta = new Vector2(originalWidth + Mathf.Lerp(widthDelta, 0, progress / (Mathf.PI * 2)) * Mathf.Sin(progress), originalHeight + Mathf.Lerp(heightDelta, 0, progress / (Mathf.PI * 2)) * Mathf.Sin(progress));
            // Advances 2π per bounceTime seconds, so one full cycle lasts bounceTime.
            progress += Time.deltaTime * (1f / bounceTime) * 2 * Mathf.PI;
            Debug.Log(progress / 2 / Mathf.PI);
            yield return null;
        }
        // The last frame inside the loop stops short of 2π, so the original size is set exactly
        // here.
        RT.sizeDelta = new Vector2(originalWidth, originalHeight);
        bouncing = false;
    }

    public void StartBounce()
    {
        if (!bouncing)
        {
            StartCoroutine(Bounce());
        }
    }

    void Update()
    {
        countdown += Time.deltaTime;
        if (countdown >= delay)
        {
            StartBounce();
            // Subtracting delay instead of resetting keeps the cadence. A tick that lands while a
            // bounce is still running is skipped by StartBounce.
            countdown -= delay;
        }
    }
}
