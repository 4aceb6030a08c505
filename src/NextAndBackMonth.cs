/*
 * Only serialized settings: an object array M plus _time, speed and Amiplitude floats, with no
 * methods.
 */
using UnityEngine;

public class NextAndBackMonth : MonoBehaviour
{
    public GameObject[] M;
    public float _time;
    public float speed;
    public float Amiplitude;
}
