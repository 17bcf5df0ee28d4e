/*
 * Builds a fixed while-loop exercise where countdown(n) returns the descending list n..1, or an
 * empty list when n <= 0. The hints, alternatives, starter stub and Python grading script go into
 * a BuiltAttempt with no attached values. The Random argument plays no part.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20306_WhileLoop : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: while Loop (Countdown) is today's core idea. A `while` loop keeps going as long as its condition is true.",
            "Define `countdown(n)` returning a list `[n, n-1, ..., 1]` using a `while` loop.",
            "For n <= 0 return an empty list.",
        };
        // With the suggested while i > 0 condition and a counter starting at n, a non-positive n
        // never enters the loop. That gives the empty list the hints require.
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Initialize `result = []` and a counter, usually `i = n`.",
            "Use `result.append(i)` inside the loop.",
            "After appending, subtract 1 from the counter so the loop eventually stops.",
            "A useful condition is `while i > 0:`.",
        };
        const string starter = @"def countdown(n):
    # TODO: apply the lesson idea with your own values
    pass
";
        // Python list equality compares both length and order, so an ascending [1, 2, 3] for n = 3
        // fails. The failure message prints the expected list with str and the result with repr.
        var tests = @"def run_tests():
    results = []
    if 'countdown' not in globals() or not callable(countdown):
        results.append(""FAIL:countdown() not defined"")
        return results
    ok = True
    for n, exp in [(0, []), (-2, []), (1, [1]), (3, [3, 2, 1]), (5, [5, 4, 3, 2, 1])]:
        got = countdown(n)
        if got != exp:
            results.append(""FAIL:countdown("" + str(n) + "") expected "" + str(exp) + ""; check append order and make sure the counter decreases, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:countdown produces decreasing list"")
    return results";
        return new BuiltAttempt(
            hints,
            alts,
            starter,
            tests,
            new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new(
        20306,
        "while Loop (Countdown)",
        "Build confidence with while Loop (Countdown) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.ControlFlow,
        1,
        Prerequisites: new[] { 20305 },
        Tags: new[] { "python", "control-flow", "while" },
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 306,
        Shape: LessonShape.ClassMembers);
}
