/*
 * Defines a lesson on sorting tuples with a key function. BuildAttempt returns fixed instructions,
 * hints, a sort_by_score stub and a CPython test script. The script stops at the first failed
 * check, and it reaches its PASS: line only when both the main case and the empty case succeed.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier11_FunctionalAndComprehensions;

public sealed class Lesson21102_SortedKey : LessonStrategyBase
{
    /// <summary>
    /// Filed under LessonCategory.Linq, as are the grouping and any/all/next lessons in this tier.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21102,
        Title: "sorted() with a Key",
        Description: "Build confidence with sorted() with a Key through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Linq,
        Difficulty: 2,
        Prerequisites: new[] { 21101 },
        Tags: new[] { "python", "sorted", "key" },
        EstimatedMinutes: 6,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1102);

    /// <summary>
    /// Returns identical content on every call; rng is not read.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Stays empty because all values below are fixed.
        var param = new Dictionary<string, object?>();
        // Sorting [('Ada', 5), ('Linus', 1), ('Grace', 3)] by the second element gives Linus 1,
        // Grace 3, Ada 5. Default tuple ordering compares names first and would put Ada first, so
        // that approach fails the check. The failure message calls sort_by_score(rows) a second
        // time to show its output. The empty-input check runs only after the main case passes.
        return new BuiltAttempt(
            new[] {
                "Concept first: sorted() with a Key is today's core idea. A key function tells `sorted` which part of each item to compare.",
                "Define `sort_by_score(rows)` where `rows` is a list of `(name, score)` tuples.",
                "Return a new list sorted by `score` ascending.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `sorted(iterable, key=<func>)` returns a new list (it doesn't mutate `rows`).",
                "The `key` function receives one item and returns the value to compare on. Tuples support index access: `r[0]` is the name, `r[1]` is the score.",
                "A lambda is the most concise way to write a one-line key function.",
            },
            "def sort_by_score(rows):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'sort_by_score' not in globals() or not callable(sort_by_score):\n        results.append(\"FAIL:sort_by_score() not defined\")\n        return results\n    rows = [('Ada', 5), ('Linus', 1), ('Grace', 3)]\n    if sort_by_score(rows) != [('Linus', 1), ('Grace', 3), ('Ada', 5)]:\n        results.append(\"FAIL:sort_by_score should sort by the second tuple value (score), got \" + repr(sort_by_score(rows)))\n        return results\n    if sort_by_score([]) != []:\n        results.append(\"FAIL:empty input should give empty output\")\n        return results\n    results.append(\"PASS:sort_by_score uses a key function\")\n    return results",
            param,
            null,
            null);
    }
}
