/*
 * Tracks a page number starting at 1 and plays the Animator state named for each transition, such
 * as ref1to2.
 */
using UnityEngine;

public class ReferencePageControl : MonoBehaviour
{
    private Animator anim;
    private int page;

    public void NextPage()
    {
        page++;
        if (page == 2)
        {
            anim.Play("ref1to2");
        }
        else if (page == 3)
        {
            anim.Play("ref2to3");
        }
        else
        {
            anim.Play("ref3to4");
        }
    }

    public void PrevPage()
    {
        page--;
        if (page == 3)
        {
            anim.Play("ref4to3");
        }
        else if (page == 2)
        {
            anim.Play("ref3to2");
        }
        else
        {
            anim.Play("ref2to1");
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        page = 1;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
