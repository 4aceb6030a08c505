/*
 * Mirrors this object's slider into the Main Camera's AudioSource volume and
 * GlobalData.MusicVolume every frame, and Mute toggles the slider between zero and its earlier
 * value while swapping the button sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class SoundVolume : MonoBehaviour
{
    public GameObject ObjectAudioSource;
    public GameObject button;
    public AudioSource Sound;
    public Sprite Open;
    public Sprite mute;
    public bool IsOpen = true;
    private float Oldvalue;

    void Start()
    {
        ObjectAudioSource = GameObject.Find("Main Camera");
        Sound = ObjectAudioSource.GetComponent<AudioSource>();
    }

    void Update()
    {
        Sound.volume = gameObject.GetComponent<Slider>().value;
        GlobalData.MusicVolume = GetComponent<Slider>().value;

        // Raising the slider while muted ends the mute, so the next Mute call mutes again rather
        // than restoring Oldvalue.
        if (!IsOpen && gameObject.GetComponent<Slider>().value > 0)
        {
            button.GetComponent<Image>().sprite = Open;
            IsOpen = true;
        }
    }

    public void Mute()
    {
        if (IsOpen)
        {
            // Kept so that unmuting restores this level.
            Oldvalue = gameObject.GetComponent<Slider>().value;
            gameObject.GetComponent<Slider>().value = 0;
            button.GetComponent<Image>().sprite = mute;
            IsOpen = false;
        }
        else if (!IsOpen)
        {
            gameObject.GetComponent<Slider>().value = Oldvalue;
            button.GetComponent<Image>().sprite = Open;
            IsOpen = true;
        }
    }
}
