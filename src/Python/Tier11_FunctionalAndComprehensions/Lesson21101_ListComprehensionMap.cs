/*
 * Defines the mapping lesson that follows the filter lesson. Its metadata requires lesson 21100,
 * and BuildAttempt returns fixed instructions, hints, a stub for squares and a CPython script.
 * That script's run_tests adds one FAIL: line for each mismatched case, or a single PASS: line
 * when every case matches.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier11_FunctionalAndComprehensions;

public sealed class Lesson21101_ListComprehensionMap : LessonStrategyBase
{
    /// <summary>
    /// Requires lesson 21100, so it comes after the filter lesson in prerequisite order.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21101,
        Title: "List Comprehension — Map",
        Description: "Build confidence with List Comprehension — Map through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Comprehensions,
        Difficulty: 2,
        Prerequisites: new[] { 21100 },
        Tags: new[] { "python", "comprehension", "map" },
        EstimatedMinutes: 5,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1101);

    /// <summary>
    /// Returns the same attempt on each call; rng is not consulted.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Left empty because every value below is literal.
        var param = new Dictionary<string, object?>();
        // The starter stub returns None, which equals none of the expected lists, so an untouched
        // stub fails all three cases. Worked case: [-2, 5] must give [4, 25], which checks that
        // negatives square to positives. The empty list checks that no element is invented.
        return new BuiltAttempt(
            new[] {
                "Concept first: List Comprehension — Map is today's core idea. Mapping means transforming every item into a new value.",
                "Define `squares(items)` that returns a new list with every number squared.",
                "Use a list comprehension.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Same shape as the previous lesson but without the `if` clause: `[<expression> for <var> in <iterable>]`.",
                "Squaring `x` works as `x * x` or `x ** 2`.",
            },
            "def squares(items):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'squares' not in globals() or not callable(squares):\n        results.append(\"FAIL:squares() not defined\")\n        return results\n    ok = True\n    for items, exp in [([], []), ([0, 1, 2, 3], [0, 1, 4, 9]), ([-2, 5], [4, 25])]:\n        got = squares(list(items))\n        if got != exp:\n            results.append(\"FAIL:squares(\" + str(items) + \") expected \" + str(exp) + \"; transform each item into its square, got \" + repr(got))\n            ok = False\n    if ok:\n        results.append(\"PASS:squares maps each element\")\n    return results",
            param,
            null,
            null);
    }
}
