/*
 * Adds frame time to _time and, as it passes 0.2, 0.4 and 0.6 seconds, shows each star in turn and
 * plays its animation state; the checks run every frame, so Play is called again on later frames
 * too.
 */
using UnityEngine;

public class starScipt : MonoBehaviour
{
    public GameObject _star1;
    public GameObject _star2;
    public GameObject _star3;
    public float _time;
    public Animator _starAni1;
    public Animator _starAni2;
    public Animator _starAni3;

    // Update is called once per frame
    void Update()
    {
        _time += Time.deltaTime;
        if(_time >= 0.2)
        {
            _star1.SetActive(true);
            _starAni1.Play("Star");
         }
        if (_time >= 0.4)
        {
            _star2.SetActive(true);
            _starAni2.Play("Star2");
        }
        if (_time >= 0.6)
        {
            _star3.SetActive(true);
            _starAni3.Play("Star3");
        }

    }
}
