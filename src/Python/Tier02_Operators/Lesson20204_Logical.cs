/*
 * Builds a fixed range-check exercise for in_range(n, low, high). Hints, a starter stub and a
 * Python grading script are returned as a BuiltAttempt with an empty value dictionary, independent
 * of the Random argument.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

public sealed class Lesson20204_Logical : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: Logical Operators is today's core idea. Logical operators combine yes/no answers into one bigger yes/no answer.",
            "Define `in_range(n, low, high)` that returns True when `low <= n <= high`.",
            "Use Python's keyword `and` to require both sides to be true.",
        };
        // The fourth alternative offers a chained comparison. The tests accept it equally, because
        // they compare only return values.
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. First check the left edge: `low <= n`.",
            "Then check the right edge: `n <= high`.",
            "Join both checks with `and`.",
            "Python also supports the shorter chained comparison `low <= n <= high`.",
        };
        const string starter = @"def in_range(n, low, high):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The rows treat both edges as inclusive: (10, 1, 10) and (1, 1, 10) expect True, while
        // (11, 1, 10) and (0, 1, 10) expect False. The check is repeated on the all-negative range
        // -5..-1. Each mismatch is reported with its three arguments, and PASS is added only when
        // all seven rows match.
        var tests = @"def run_tests():
    results = []
    if 'in_range' not in globals() or not callable(in_range):
        results.append(""FAIL:in_range() not defined"")
        return results
    ok = True
    for n, low, high, exp in [(5, 1, 10, True), (0, 1, 10, False), (10, 1, 10, True), (1, 1, 10, True), (-3, -5, -1, True), (11, 1, 10, False), (0, -5, -1, False)]:
        got = in_range(n, low, high)
        if got != exp:
            results.append(""FAIL:in_range("" + str(n) + "", "" + str(low) + "", "" + str(high) + "") expected "" + str(exp) + "" got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:in_range correct for boundary cases"")
    return results";
        return new BuiltAttempt(hints, alts, starter, tests, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new(
        20204,
        "Logical Operators",
        "Build confidence with Logical Operators through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 20203 },
        Tags: new[] { "python", "operators", "logical" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 204,
        Shape: LessonShape.ClassMembers);
}
