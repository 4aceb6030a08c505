/*
 * Sets this object's AudioSource volume from GlobalData.MusicVolume once, at Start; later changes
 * are not picked up.
 */
using UnityEngine;

public class Global : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        GetComponent<AudioSource>().volume = GlobalData.MusicVolume;
    }

}

public static class GlobalData
{
    public static float MusicVolume = 1f;
}
