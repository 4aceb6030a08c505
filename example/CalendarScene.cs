/*
 * Builds the calendar scene and reads it back as text: Build makes a canvas with a "nov" and a
 * "dec" grid of 5 rows by 7 clickable cells plus the lesson system, Cell finds a cell by month,
 * row and column, Marks lists the days whose cell holds a child, and Stars names the border's star
 * state.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the period calendar's scene as Unity would load it, and reads the marks off its cells.
/// </summary>
public static class CalendarScene
{
    public static GameObject Build()
    {
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Animator>();
        foreach (string month in new[] { "nov", "dec" })
        {
            GameObject grid = Make(month, canvas.transform);
            for (int row = 1; row <= 5; row++)
            {
                GameObject line = Make(row.ToString(), grid.transform);
                for (int col = 1; col <= 7; col++)
                {
                    Make(col.ToString(), line.transform).AddComponent<CalendarLessonButton>();
                }
            }
        }
        // Added after all 70 cells exist, and its prefab and animator fields are set just after,
        // ahead of the first frame.
        var game = canvas.AddComponent<CalendarLessonSystem>();
        game.bloodPrefab = Make("blood", null);
        game.eggPrefab = Make("egg", null);
        game.borderAnim = Make("border", canvas.transform).AddComponent<Animator>();
        return canvas;
    }

    private static GameObject Make(string name, Transform parent)
    {
        var go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.transform.SetParent(parent);
        return go;
    }

    public static Transform Cell(GameObject canvas, string month, int row, int col)
    {
        return canvas.transform.Find(month)?.Find(row.ToString())?.Find(col.ToString());
    }

    /// <summary>
    /// The days of a month that hold a marker, November day 1 being cell 4 and December day 1 cell 6.
    /// </summary>
    public static string Marks(GameObject canvas, string month)
    {
        var days = new List<string>();
        for (int i = 1; i <= 35; i++)
        {
            // Cells go row by row, so i = 10 is row 2, column 3.
            Transform cell = Cell(canvas, month, (i - 1) / 7 + 1, (i - 1) % 7 + 1);
            if (cell.childCount > 0)
            {
                // i = 4 is November 1 and i = 6 is December 1, so i = 10 reads as November 7 or
                // December 5; "(Clone)" is cut so that a copied prefab shows its own name.
                days.Add((i - (month == "nov" ? 3 : 5)) + " " + cell.GetChild(0).name.Replace("(Clone)", ""));
            }
        }
        return month + ": " + string.Join(", ", days);
    }

    public static string Stars(GameObject canvas)
    {
        Animator border = canvas.GetComponent<CalendarLessonSystem>().borderAnim;
        for (int star = 1; star <= 3; star++)
        {
            if (border.GetCurrentAnimatorStateInfo(0).IsName("starSpin " + star))
            {
                return "starSpin " + star;
            }
        }
        return "none";
    }
}
