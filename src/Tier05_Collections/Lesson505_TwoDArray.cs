/*
 * Creates a grid-summing exercise. BuildAttempt fills a random grid of 2 or 3 rows by 2 or 3
 * columns, totals it while filling, and renders the same grid as a C# int[,] initializer inside a
 * reflection test that calls the learner's SumGrid. The grid array exists only at build time,
 * because the test rebuilds it from the rendered literal. The rendering loop must therefore walk
 * rows and columns in the same order as the filling loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 505 – 2D Array (multi-dimensional arrays).
/// Verifies <c>SumGrid(int[,])</c> using nested loops and
/// <c>GetLength(0)</c> / <c>GetLength(1)</c>.
/// </summary>
public sealed class Lesson505_TwoDArray : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 505,
        Title: "2D Array Sum",
        Description: "Grids (rows and columns) show up in maps, game boards, and spreadsheets. " +
                 "Nested loops let you visit every cell in a 2D array and add them up.",
        Category: LessonCategory.Collections,
        Difficulty: 3,
        Prerequisites: new[] { 500 },
        Tags: new[] { "2d-array", "nested-loops", "collections" },
        EstimatedMinutes: 8);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next(2, 4) yields 2 or 3 for each dimension, so grids range from 2x2 to 3x3 and need not
        // be square.
        var rows = rng.Next(2, 4);
        var cols = rng.Next(2, 4);
        var grid = new int[rows, cols];
        int expected = 0;
        for (var r = 0; r < rows; r++)
            for (var c = 0; c < cols; c++)
            {
                // Cells are 1..19 and are added to expected as they are written, so no second pass
                // is needed; a 3x3 grid sums to at most 171.
                grid[r, c] = rng.Next(1, 20);
                expected += grid[r, c];
            }

        var instructions = new[]
        {
            "`int[,]` is a 2D grid — use nested `for` loops with `GetLength(0)` for rows and `GetLength(1)` for columns.",
            "Write a public method: `public int SumGrid(int[,] grid)`",
            "Sum every element of the 2D array using nested loops.",
            "Use `grid.GetLength(0)` for row count and `grid.GetLength(1)` for column count."
        };
        var hints = new[]
        {
            "Visit every row and column index; add `grid[r, c]` into a running total.",
            "Outer loop over rows, inner loop over columns — `GetLength` tells you each dimension's size.",
            "Shape: `for (int r = 0; r < grid.GetLength(0); r++) for (int c = 0; c < grid.GetLength(1); c++) total += grid[r, c];`"
        };
        var replace =
@"public int SumGrid(int[,] grid)
{
    int total = 0;
    // nested for loops here
    return total;
}";
        // Each row becomes a brace group; a 2x2 grid of 4, 7 over 1, 9 renders as new int[,] { {
        // 4, 7 }, { 1, 9 } }, with the same shape the expected sum came from.
        var rowsOfLits = new List<string>();
        for (var r = 0; r < rows; r++)
        {
            var cells = new List<string>();
            for (var c = 0; c < cols; c++) cells.Add(grid[r, c].ToString());
            rowsOfLits.Add("{ " + string.Join(", ", cells) + " }");
        }
        var literal = "new int[,] { " + string.Join(", ", rowsOfLits) + " }";

        var testBody = WrapTestBody($@"var method = typeof(Solution).GetMethod(""SumGrid"");
if (method == null) {{ results.Add(""FAIL: method 'SumGrid' not found""); return results.ToArray(); }}
var grid = {literal};
var actual = method.Invoke(s, new object?[] {{ grid }});
if (actual is int v && v == {expected}) results.Add(""PASS: SumGrid == {expected}"");
else results.Add(""FAIL: SumGrid expected {expected} but got "" + actual);");

        // Records the drawn shape and total; the cell values themselves appear only in the test
        // literal.
        var details = new Dictionary<string, object?>
        {
            ["rows"] = rows,
            ["cols"] = cols,
            ["expected"] = expected
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
