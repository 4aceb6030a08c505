/*
 * Turns the object by spinSpeed degrees about Z each frame and pulses its scale between its
 * starting scale and maxScale.
 */
using UnityEngine;

public class Blood_SpeakerSpin : MonoBehaviour
{
    public float spinSpeed;
    public float scaleSpeed;
    public Vector3 maxScale;
    private Vector3 minScale;

    private void Start()
    {
        minScale = transform.localScale;
    }

    private void Update()
    {
        transform.eulerAngles -= new Vector3(0, 0, spinSpeed);
        // Sin/2 + 0.5 maps to the range 0 to 1, giving one pulse every 2π/scaleSpeed seconds.
        transform.localScale = Vector3.Lerp(minScale, maxScale, Mathf.Sin(Time.time * scaleSpeed) / 2f + 0.5f);
    }
}
