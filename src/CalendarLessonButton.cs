/*
 * Sends a calendar cell click to the CalendarLessonSystem on Canvas, taking the month, row and
 * column from the grandparent, parent and own object names.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CalendarLessonButton : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        string month = transform.parent.parent.name;
        // Row and column names must be integers, or int.Parse throws.
        int row = int.Parse(transform.parent.name);
        int col = int.Parse(transform.name);

        GameObject.Find("Canvas")
            .GetComponent<CalendarLessonSystem>()
            .NotifyClick(month, row, col, gameObject);
    }
}
