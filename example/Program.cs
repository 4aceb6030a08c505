/*
 * Drives the calendar from standard input: each line picks a pen, clicks a cell by month, row and
 * column, or checks the answers, and each accepted line is followed by one frame and a print of
 * both months.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

// Does Unity's part for the period calendar: builds its scene, runs frames and turns typed lines
// into the calls the UI would make.
GameObject canvas = CalendarScene.Build();
var game = canvas.GetComponent<CalendarLessonSystem>();
PlayerLoop.Run(0.02f);
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 2 && w[0] == "pen" && (w[1] == "blood" || w[1] == "egg" || w[1] == "normal"))
    {
        game.SelectPen(w[1]);
    }
    else if (w.Length == 4 && w[0] == "click" && int.TryParse(w[2], out int row) && int.TryParse(w[3], out int col)
        && CalendarScene.Cell(canvas, w[1], row, col) is Transform cell)
    {
        cell.GetComponent<CalendarLessonButton>().OnPointerClick(new PointerEventData());
    }
    else if (line.Trim() == "check")
    {
        game.CheckAnswers();
        // Fifty frames of 0.02 s let the waits and coroutines started by the check run for a
        // second before the border is read.
        PlayerLoop.Run(1f);
        Console.WriteLine("border plays: " + CalendarScene.Stars(canvas));
    }
    else
    {
        Console.WriteLine("cannot read \"" + line + "\": try pen blood|egg|normal, click nov|dec ROW COL or check");
        continue;
    }
    PlayerLoop.Run(0.02f);
    Print();
}

void Print()
{
    Console.WriteLine(CalendarScene.Marks(canvas, "nov"));
    Console.WriteLine(CalendarScene.Marks(canvas, "dec"));
}
