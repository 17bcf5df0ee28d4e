/*
 * Builds a fixed iteration exercise where sum_list(items) totals a list with a for ... in loop
 * instead of sum(). Hints, alternatives, a starter stub and a Python grading script are returned
 * as a BuiltAttempt with an empty value dictionary. The Random argument is unused.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20307_ForEachOverIterable : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: for ... in (Iterating) is today's core idea. When you already have a list, Python can loop over the items directly.",
            "Define `sum_list(items)` that returns the sum of all numbers in the input list.",
            "Use `for x in items: ...` — do **not** call the built-in `sum()`.",
        };
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Start with `total = 0`.",
            "`for x in items:` gives you each list value one at a time — no index needed.",
            "Inside the loop, add the current value with `total += x`.",
            "Return `total` after the loop.",
        };
        const string starter = @"def sum_list(items):
    # TODO: apply the lesson idea with your own values
    pass
";
        // Each case passes list(items), a fresh shallow copy. A solution that mutates its argument
        // therefore cannot alter the case being iterated or the str(items) shown in its own
        // failure message. The rows cover the empty list (expecting 0), a single item, a mix of
        // negative, zero and positive values, and larger numbers.
        var tests = @"def run_tests():
    results = []
    if 'sum_list' not in globals() or not callable(sum_list):
        results.append(""FAIL:sum_list() not defined"")
        return results
    ok = True
    for items, exp in [([], 0), ([1], 1), ([1, 2, 3], 6), ([-1, 1, 0, 5], 5), ([100, 200, 300], 600)]:
        got = sum_list(list(items))
        if got != exp:
            results.append(""FAIL:sum_list("" + str(items) + "") expected "" + str(exp) + ""; check that you start at 0 and add every item, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:sum_list handles empty and non-empty lists"")
    return results";
        return new BuiltAttempt(
            hints,
            alts,
            starter,
            tests,
            new Dictionary<string, object?>());
    }

    /// <summary>
    /// Difficulty 1 is passed positionally, as in the other loop lessons, and Prerequisites chains
    /// this lesson after 20306.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20307,
        "for ... in (Iterating)",
        "Build confidence with for ... in (Iterating) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.ControlFlow,
        1,
        Prerequisites: new[] { 20306 },
        Tags: new[] { "python", "control-flow", "iteration" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 307,
        Shape: LessonShape.ClassMembers);
}
