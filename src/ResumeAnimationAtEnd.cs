/*
 * Sets anim.speed back to 1, resuming an Animator frozen at speed 0, such as the one SetLessonPage
 * stops.
 */
using UnityEngine;

public class ResumeAnimationAtEnd : MonoBehaviour
{
    public Animator anim;
    public void ResumePlayback()
    {
        anim.speed = 1f;
    }
}
