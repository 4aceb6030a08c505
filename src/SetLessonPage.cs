/*
 * Start shows the child named after LastLessonPage.lastPage and plays the rail animation toward
 * the next page, then freezes it with speed 0; e.g. page 3 plays "rail3to4", and page 7 or more
 * plays "rail7to6".
 */
using UnityEngine;

public class SetLessonPage : MonoBehaviour
{
    public Animator anim;
    public void SetLastPage(int val)
    {
        LastLessonPage.lastPage = val;
    }

    // Start is called before the first frame update
    void Start()
    {
        // transform.Find returns null when no child has that name, and this line then throws.
        transform.Find(LastLessonPage.lastPage.ToString()).gameObject.SetActive(true);
        
        Debug.Log(LastLessonPage.lastPage.ToString() + "to" + (LastLessonPage.lastPage + 1).ToString());
        if (LastLessonPage.lastPage < 7)
        {
            anim.Play("rail" + LastLessonPage.lastPage.ToString() + "to" + (LastLessonPage.lastPage + 1).ToString());
        }
        else
        {
            anim.Play("rail7to6");
        }
        anim.speed = 0f;
    }
}
