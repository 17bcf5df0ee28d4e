/*
 * Builds the return-value challenge for square(n). The stub, hints, explanation and a Python test
 * string are combined into one BuiltAttempt. The tests call square on five integers and compare
 * the returned values, so a solution that only prints its answer returns None and fails each case.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier04_Functions;

public sealed class Lesson20401_ReturnValue : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20401, Title: "Return Value",
        Description: "Build confidence with Return Value through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Methods, Difficulty: 1, Prerequisites: new[] { 20400 },
        Tags: new[] { "python", "functions", "return" },
        EstimatedMinutes: 4, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 401,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def square(n):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Return Value is today's core idea. A return value is the answer a function hands back to its caller.",
            "Define `square(n)` that returns `n * n`.",
            "The function should work for positive, zero, and negative inputs."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Squaring means multiplying a number by itself.", "Use `n * n` or the exponent operator `n ** 2`.", "Don't print the answer; `return` it." };
        // The cases include 0 and -3 so that zero and negative inputs are covered: square(-3) must
        // give 9, which both n * n and n ** 2 produce. Failure messages use str(exp) for the
        // expected number and repr(got) for the actual value, so a None result shows as None.
        var tests = @"def run_tests():
    results = []
    if 'square' not in globals() or not callable(square):
        results.append(""FAIL:square() not defined"")
        return results
    ok = True
    for n, exp in [(0, 0), (1, 1), (2, 4), (-3, 9), (10, 100)]:
        got = square(n)
        if got != exp:
            results.append(""FAIL:square("" + str(n) + "") expected "" + str(exp) + ""; return n*n rather than printing it, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:square returns n*n"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
