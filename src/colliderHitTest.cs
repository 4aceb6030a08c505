/*
 * Logs "h" on each 2D or 3D collision entry and "g" on every frame.
 */
using UnityEngine;

public class colliderHitTest : MonoBehaviour
{

    void OnCollisionEnter2D(Collision2D col)
    {
        Debug.Log("h");
        if (!col.gameObject)
        {


            print("Hit");
        }
    }

    void Update()
    {
        Debug.Log("g");
    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("h");
        if (!col.gameObject)
        {


            print("Hit");
        }
    }
}
