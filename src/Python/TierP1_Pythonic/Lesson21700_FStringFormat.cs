/*
 * Builds a Python challenge where format_pi(value) must return a string with exactly two decimals,
 * written with an f-string format spec. BuildAttempt returns the starter stub, the grader,
 * instructions and hints. Metadata holds the fixed lesson record. The grader compares strings, so
 * the return type matters as much as the digits.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.TierP1_Pythonic;

public sealed class Lesson21700_FStringFormat : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var starter = @"def format_pi(value):
    # TODO: apply the lesson idea with your own values
    pass
";
        // Both checks compare against str values, so returning the float 3.14 fails because 3.14
        // != '3.14'. The second check makes sure an int is padded: f'{1:.2f}' gives '1.00', while
        // round(1, 2) gives 1. On failure the first message calls format_pi again to show repr of
        // the result.
        var tester = @"def run_tests():
    results = []
    if 'format_pi' not in globals() or not callable(format_pi):
        results.append(""FAIL:format_pi() not defined"")
        return results
    if format_pi(3.14159) != '3.14':
        results.append(""FAIL:format_pi(3.14159) should round to '3.14', got "" + repr(format_pi(3.14159)))
        return results
    if format_pi(1) != '1.00':
        results.append(""FAIL:format_pi(1) should pad to exactly two decimals: '1.00'"")
        return results
    results.append(""PASS:format_pi uses :.2f"")
    return results";
        // The hints build toward the spec :.2f by showing :.3f as a pattern, and they note that
        // the same spec pads whole numbers.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: f-Strings — Formatting Spec is today's core idea. Format specs are the polished part of f-strings: they control how values appear to users.",
                "Define `format_pi(value)` that returns `value` formatted to **exactly 2 decimal places** using an f-string.",
                "Example: `format_pi(3.14159)` returns `\"3.14\"`."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Inside the curly braces of an f-string you can add a *format spec* after a colon: `{value:<spec>}`.",
                "For floats, the spec `<width>.<precision>f` controls decimal places. Example: `:.3f` rounds to 3 decimals.",
                "An integer like `1` will be padded to `'1.00'` automatically by the same spec."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21700,
        "f-Strings — Formatting Spec",
        "Build confidence with f-Strings — Formatting Spec through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Pythonic, 2, new[] { 21604 }, new[] { "python", "pythonic", "f-string" }, 5, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1700, LessonShape.ClassMembers, LessonPreprocessor.None);
}
