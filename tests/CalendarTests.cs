/*
 * Checks the calendar lesson on a canvas that CalendarScene.Build makes fresh for each test.
 * Clicks go through the CalendarLessonButton on a cell chosen by month, row and column.
 * CalendarScene.Marks reads each month back as "month: day pen, ..." text, and its first November
 * entry is the locked day picked at start. Day numbers run on from November into December, so
 * spans counted from the seed can cross the month end.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CalendarTests : Play
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test builds its canvas after the base
    /// constructor has cleared the loop.
    /// </summary>
    private GameObject canvas;

    public CalendarTests()
    {
        canvas = CalendarScene.Build();
    }

    private CalendarLessonSystem Game
    {
        get { return canvas.GetComponent<CalendarLessonSystem>(); }
    }

    private void Click(string month, int row, int col)
    {
        CalendarScene.Cell(canvas, month, row, col).GetComponent<CalendarLessonButton>().OnPointerClick(new PointerEventData());
    }

    /// <summary>
    /// Clicks a day counted on from November 1 into December, as both months have 30 days.
    /// </summary>
    private void Click(int day)
    {
        string month = day > 30 ? "dec" : "nov";
        // Cells are counted row by row, seven wide. November day 1 sits in cell 4 and December day
        // 1 in cell 6. Day 20 → cell 23 → row 4, column 2; day 35 → December 5 → cell 10 → row 2,
        // column 3.
        int cell = day > 30 ? day - 30 + 5 : day + 3;
        Click(month, (cell - 1) / 7 + 1, (cell - 1) % 7 + 1);
    }

    private int Seed()
    {
        string marks = CalendarScene.Marks(canvas, "nov");
        // Splitting "nov: 12 blood" on spaces puts the day at index 1.
        return int.Parse(marks.Split(' ')[1]);
    }

    [Fact]
    public void StartMarksOneLockedBloodDayInNovember()
    {
        Run(0.02f);
        int seed = Seed();
        Assert.InRange(seed, 1, 19);
        Assert.Equal("nov: " + seed + " blood", CalendarScene.Marks(canvas, "nov"));
        Game.SelectPen("blood");
        // Clicking the seed day with the blood pen leaves the marks unchanged, so that day is
        // locked.
        Click(seed);
        Assert.Equal("nov: " + seed + " blood", CalendarScene.Marks(canvas, "nov"));
        Assert.Equal("dec: ", CalendarScene.Marks(canvas, "dec"));
    }

    [Fact]
    public void PensSetReplaceAndClearMarks()
    {
        Run(0.02f);
        Game.SelectPen("blood");
        Click(20);
        Click("dec", 5, 7);
        // Row 1, column 1 of November is cell 1 → day -2, and row 5, column 7 is cell 35 → day 32.
        // Neither is a November day, so neither adds a mark. December's row 5, column 7 is day 30.
        Click("nov", 1, 1);
        Click("nov", 5, 7);
        Assert.Equal("nov: " + Seed() + " blood, 20 blood", CalendarScene.Marks(canvas, "nov"));
        Assert.Equal("dec: 30 blood", CalendarScene.Marks(canvas, "dec"));
        Game.SelectPen("egg");
        Click(20);
        Transform cell = CalendarScene.Cell(canvas, "nov", 4, 2);
        GameObject egg = cell.GetChild(0).gameObject;
        Assert.Equal("egg(Clone)", egg.name);
        Assert.Equal(1, cell.childCount);
        Game.SelectPen("pencil");
        // The pencil leaves the egg in place. Using the egg pen again destroys it, and Unity's
        // bool conversion then reports false.
        Click(20);
        Assert.True(egg);
        Game.SelectPen("egg");
        Click(20);
        Assert.Equal(0, cell.childCount);
        Assert.False(egg);
    }

    [Theory]
    [InlineData(0, "starSpin 3")]
    [InlineData(5, "starSpin 2")]
    [InlineData(6, "starSpin 1")]
    public void CheckAnswersGradesTheMistakesASecondAfterOpening(int missed, string stars)
    {
        Run(0.02f);
        int seed = Seed();
        // Blood goes on the six days after the seed and on seven days from seed + 28; eggs go on
        // seed + 14 to seed + 20. Leaving out the first 0, 5 or 6 blood days gives 3, 2 or 1
        // stars. With seed 19, the last blood day, 53, falls on December 23.
        var days = Enumerable.Range(seed + 1, 6).Concat(Enumerable.Range(seed + 28, 7)).ToList();
        Game.SelectPen("blood");
        days.Skip(missed).ToList().ForEach(Click);
        Game.SelectPen("egg");
        Enumerable.Range(seed + 14, 7).ToList().ForEach(Click);
        Game.CheckAnswers();
        Assert.True(Plays(canvas.GetComponent<Animator>(), "openComplete"));
        // The stars stay "none" at 0.9 s and are graded by 1.1 s.
        Run(0.9f);
        Assert.Equal("none", CalendarScene.Stars(canvas));
        Run(0.2f);
        Assert.Equal(stars, CalendarScene.Stars(canvas));
    }
}
