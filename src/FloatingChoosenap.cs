/*
 * Bobs this UI element vertically in a sine wave around its starting anchored y. Amplitude is the
 * peak offset and speed is in radians per second, so a speed of 6.28 gives about one cycle a
 * second.
 */
using UnityEngine;

public class FloatingChoosenap : MonoBehaviour {
    float originalY;

    public float  Amplitude;
    public float speed;
    float progress;
    // Use this for initialization
    void Start () {
        originalY = this.GetComponent<RectTransform>().anchoredPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
        progress += Time.deltaTime * speed;
        this.GetComponent<RectTransform>().anchoredPosition =
        new Vector2(this.GetComponent<RectTransform>().anchoredPosition.x, originalY + Amplitude * Mathf.Sin(progress));
    }
}
