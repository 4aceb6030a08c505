/*
 * Activates _skip once _time, counted up each frame from its Inspector value, reaches 4 seconds.
 */
using UnityEngine;

public class ButtonSkip : MonoBehaviour
{
    public GameObject _skip;
    public float _time;

    void Start()
    {
        
    }   

    void Update()
    {
        _time += Time.deltaTime;
        
        if (_time >= 4f)
        {
            _skip.SetActive(true);
        }
    }
}
