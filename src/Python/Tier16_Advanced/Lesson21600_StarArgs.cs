/*
 * Builds a Python challenge where the learner writes total(*nums, multiplier=1). BuildAttempt
 * pairs a starter stub with a run_tests grader and two lists of learner text. Metadata holds the
 * fixed lesson record. The grader's checks run in a set order and stop at the first failure.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier16_Advanced;

public sealed class Lesson21600_StarArgs : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The starter body is only pass, so unedited code returns None and fails the first value
        // check, total() != 0.
        var starter = @"def total(*nums, multiplier=1):
    # TODO: apply the lesson idea with your own values
    pass
";
        // Each check appends one FAIL line and returns at once, so the result holds a single FAIL
        // or a single PASS. The callable test runs first so later calls cannot raise NameError.
        // Worked case: total(1, 2, multiplier=10) sums to 3, then multiplies to 30, while
        // multiplier=0 forces 0 whatever the sum.
        var tester = @"def run_tests():
    results = []
    if 'total' not in globals() or not callable(total):
        results.append(""FAIL:total() not defined"")
        return results
    if total() != 0: results.append(""FAIL:total() should be 0 because sum of no numbers is 0""); return results
    if total(1, 2, 3) != 6: results.append(""FAIL:total(1,2,3) should be 6""); return results
    if total(1, 2, multiplier=10) != 30: results.append(""FAIL:multiplier should multiply the sum after adding nums""); return results
    if total(5, multiplier=0) != 0: results.append(""FAIL:multiplier=0 should force the total to 0""); return results
    results.append(""PASS:total handles *args and keyword multiplier"")
    return results";
        // The first array states the task and examples. The second moves from concept to method.
        // The empty dictionary adds no extra values.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: *args and **kwargs is today's core idea. `*args` is useful when a function should accept any number of positional values.",
                "Define `total(*nums, multiplier=1)` returning the sum of all positional args multiplied by `multiplier`.",
                "Examples: `total(1, 2, 3)` -> 6; `total(1, 2, multiplier=10)` -> 30; `total()` -> 0."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `*nums` collects positional args into a tuple.",
                "`multiplier=1` is a keyword-only style option after `*nums`.",
                "Compute the base sum first, then multiply it."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21600,
        "*args and **kwargs",
        "Build confidence with *args and **kwargs through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Advanced, 3, new[] { 21503 }, new[] { "python", "advanced", "args", "kwargs" }, 7, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1600, LessonShape.ClassMembers, LessonPreprocessor.None);
}
