/*
 * Builds a Python challenge asking for a generator count_up_to(n) that yields 1 through n.
 * BuildAttempt combines a starter stub, a run_tests grader and two text lists. Metadata holds the
 * lesson record. The grader checks the function's kind before it checks any values.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier16_Advanced;

public sealed class Lesson21601_Generators : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Unedited, the stub is a plain function without yield, so it fails the
        // isgeneratorfunction check before any value is compared.
        var starter = @"def count_up_to(n):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The grader checks the function's kind before its values. A function that returns [1,
        // ..., n] produces correct list() output but still fails, because
        // inspect.isgeneratorfunction is true only for functions whose body contains yield. Values
        // are then checked from smallest to largest: n=0 must yield nothing, n=1 gives [1], and
        // n=5 gives [1, 2, 3, 4, 5]. This rules out a loop that starts at 0.
        var tester = @"import inspect
def run_tests():
    results = []
    if 'count_up_to' not in globals() or not callable(count_up_to):
        results.append(""FAIL:count_up_to() not defined"")
        return results
    if not inspect.isgeneratorfunction(count_up_to):
        results.append(""FAIL:count_up_to must be a generator function (use yield)"")
        return results
    if list(count_up_to(0)) != []: results.append(""FAIL:count_up_to(0) should yield no values""); return results
    if list(count_up_to(1)) != [1]: results.append(""FAIL:count_up_to(1) should yield [1]""); return results
    if list(count_up_to(5)) != [1, 2, 3, 4, 5]: results.append(""FAIL:count_up_to(5) should yield 1 through 5""); return results
    results.append(""PASS:count_up_to yields 1..n"")
    return results";
        // The task text stresses that yield is required, which matches the isgeneratorfunction
        // gate in the tester.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Generator Functions (yield) is today's core idea. A generator function produces values one at a time instead of building a whole list first.",
                "Define `count_up_to(n)` that **yields** 1, 2, ..., n one at a time.",
                "It should be a **generator function** (uses `yield`), not return a list."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Loop from 1 through n.",
                "Use `yield i` inside the loop instead of appending to a list.",
                "`list(count_up_to(3))` should collect the yielded values into `[1, 2, 3]`."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21601,
        "Generator Functions (yield)",
        "Build confidence with Generator Functions (yield) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Advanced, 3, new[] { 21600 }, new[] { "python", "advanced", "generator", "yield" }, 7, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1601, LessonShape.ClassMembers, LessonPreprocessor.None);
}
