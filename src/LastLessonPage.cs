/*
 * Static lesson page number, 1 by default, that persists across scenes and is shared with
 * SetLessonPage.
 */
using UnityEngine;

public class LastLessonPage : MonoBehaviour
{
    static public int lastPage = 1;
}
