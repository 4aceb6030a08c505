/*
 * Moves this object to the mouse pointer while it is dragged.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickMove : MonoBehaviour , IDragHandler
{

    public void OnDrag(PointerEventData eventData)
    {

        transform.position = Input.mousePosition;

    }


}
