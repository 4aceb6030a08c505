/*
 * Sets the attached Animator's speed from an int, so only whole-number speeds such as 0 or 2 can
 * be set.
 */
using UnityEngine;

public class AnimationControl : MonoBehaviour
{
    public void SetAnimatorSpeed(int val)
    {
        GetComponent<Animator>().speed = val;
    }
}
