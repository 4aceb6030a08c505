/*
 * Moves this object to the mouse pointer while it is dragged.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragAndDrop : MonoBehaviour, IDragHandler {


    public void OnDrag(PointerEventData evenData)
    {
        transform.position = Input.mousePosition;
    }
}
