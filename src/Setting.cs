/*
 * Holds volume sliders and two float handlers, setMusic and setSound, with empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class Setting : MonoBehaviour
{
    public Slider[] VolumeSlider;

    public void setMusic(float value)
    {
       
    }

    public void setSound(float value)
    {
        
    }


}
