/*
 * Builds a fixed even-check exercise for the modulus operator. Hints, a starter stub for is_even
 * and a Python grading script go into a BuiltAttempt with no extra values. The Random argument is
 * not read, so the output is the same on every call.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

public sealed class Lesson20202_Modulus : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var hints = new[]
        {
            "Concept first: Modulus and Even/Odd is today's core idea. The `%` operator gives the remainder after division.",
            "Define `is_even(n)` that returns `True` when `n` is even, `False` otherwise.",
            "Use the modulus operator `%` to check whether there is no remainder after dividing by 2.",
        };
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Even numbers divide by 2 with remainder 0.",
            "`n % 2` asks for the remainder after dividing `n` by 2.",
            "The comparison `n % 2 == 0` already creates the boolean you can return.",
        };
        const string starter = @"def is_even(n):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The cases include zero and negatives. In Python -4 % 2 is 0 and -3 % 2 is 1, so n % 2 ==
        // 0 gives the expected boolean for every row. Each mismatching case adds its own FAIL
        // line, and the single PASS line appears only when none failed.
        var tests = @"def run_tests():
    results = []
    if 'is_even' not in globals() or not callable(is_even):
        results.append(""FAIL:is_even() not defined"")
        return results
    cases = [(0, True), (1, False), (2, True), (7, False), (-4, True), (-3, False)]
    ok = True
    for n, exp in cases:
        got = is_even(n)
        if got != exp:
            results.append(""FAIL:is_even("" + str(n) + "") expected "" + str(exp) + "" got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:is_even works for positive, negative, and zero"")
    return results";
        // The value dictionary stays empty because nothing in the script is generated.
        return new BuiltAttempt(hints, alts, starter, tests, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new(
        20202,
        "Modulus and Even/Odd",
        "Build confidence with Modulus and Even/Odd through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 20201 },
        Tags: new[] { "python", "operators", "modulus" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 202,
        Shape: LessonShape.ClassMembers);
}
