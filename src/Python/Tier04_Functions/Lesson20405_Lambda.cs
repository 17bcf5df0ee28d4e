/*
 * Builds the lambda challenge, where the learner binds a module-level name cube to a lambda that
 * returns its argument cubed. BuildAttempt returns a comment-only skeleton, four hints,
 * explanation and a Python test string as one BuiltAttempt. The tests look cube up in globals and
 * compare its results for five integers.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier04_Functions;

public sealed class Lesson20405_Lambda : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20405, Title: "Lambda Expressions (Bound to a Name)",
        Description: "Build confidence with Lambda Expressions (Bound to a Name) through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Methods, Difficulty: 2, Prerequisites: new[] { 20404 },
        Tags: new[] { "python", "functions", "lambda" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 405,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The skeleton defines nothing, so an unchanged submission fails the existence check with
        // "cube not defined as a callable" before any case runs.
        var codeSkeleton =
            "# Define cube using lambda\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Lambda Expressions (Bound to a Name) is today's core idea. A `lambda` is a small anonymous function expression. In this lesson, you will store one in a name.",
            "Define a module-level name `cube` bound to a `lambda` that returns its argument cubed.",
            "Example: `cube(3) == 27`.",
            "This is a first taste only; later lessons use lambdas when passing tiny functions into other functions."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Syntax: `lambda <params>: <expression>`. The result of the expression is what gets returned.", "Bind it like a normal variable: `cube = lambda ...`.", "Use `**` for exponentiation — `x ** 3` is x cubed." };
        // The check uses callable(cube) because a name bound to a lambda is stored in globals like
        // any other value and can be called like a function. The cases include -3 because cubing
        // keeps the sign: cube(-3) must be -27, where squaring would give 9.
        var tests = @"def run_tests():
    results = []
    if 'cube' not in globals() or not callable(cube):
        results.append(""FAIL:cube not defined as a callable"")
        return results
    ok = True
    for n, exp in [(0, 0), (1, 1), (2, 8), (-3, -27), (4, 64)]:
        got = cube(n)
        if got != exp:
            results.append(""FAIL:cube("" + str(n) + "") expected "" + str(exp) + ""; bind cube to a lambda that returns x**3, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:cube(x) returns x**3"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
