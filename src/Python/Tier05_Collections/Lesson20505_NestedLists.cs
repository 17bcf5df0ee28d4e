/*
 * Builds the nested-list challenge, where sum_grid(rows) adds every integer across a list of rows.
 * BuildAttempt returns the stub, hints, a four-step explanation and a Python test string as one
 * BuiltAttempt. The test copies each grid before calling the function and reports every case whose
 * total differs.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections;

public sealed class Lesson20505_NestedLists : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20505, Title: "Nested Lists (2D Sum)",
        Description: "Build confidence with Nested Lists (2D Sum) through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Collections, Difficulty: 2, Prerequisites: new[] { 20504 },
        Tags: new[] { "python", "collections", "nested" },
        EstimatedMinutes: 6, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 505,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def sum_grid(rows):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Nested Lists (2D Sum) is today's core idea. A nested list is a list whose items are also lists, like rows in a small grid.",
            "Define `sum_grid(rows)` where `rows` is a list of lists of integers.",
            "Return the sum of every number across every row."
        };
        // The final step allows sum(row) for each row, so solutions need not write the inner loop
        // by hand.
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Start with `total = 0`.", "Outer loop: visit each row in `rows`.", "Inner loop: visit each number inside that row and add it to total.", "Or use `for row in rows: total += sum(row)`; summing one row at a time is allowed." };
        // The nested loops rebuild every row into rows_copy, so a submission that mutates the grid
        // or its rows leaves rows unchanged for the str(rows) shown in a failure. The empty grid
        // [] and the grid [[]] with one empty row must both return 0, so a solution must not
        // assume a row or an element exists. For [[10], [-3, 5]] the rows total 10 and 2, giving
        // 12, which also covers negative numbers.
        var tests = @"def run_tests():
    results = []
    if 'sum_grid' not in globals() or not callable(sum_grid):
        results.append(""FAIL:sum_grid() not defined"")
        return results
    ok = True
    cases = [([], 0), ([[]], 0), ([[1, 2, 3]], 6), ([[1, 2], [3, 4]], 10), ([[10], [-3, 5]], 12)]
    for rows, exp in cases:
        rows_copy = []
        for r in rows:
            row_copy = []
            for x in r:
                row_copy.append(x)
            rows_copy.append(row_copy)
        got = sum_grid(rows_copy)
        if got != exp:
            results.append(""FAIL:sum_grid("" + str(rows) + "") expected "" + str(exp) + ""; make sure every number in every row is included, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:sum_grid totals every number"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
