/*
 * Builds a fixed four-function calculator exercise: hint and alternative text, a starter with four
 * pass stubs, and a Python grading script. These are returned as a BuiltAttempt with an empty
 * value dictionary. Nothing depends on the Random argument, so every call yields identical
 * content. Metadata makes lesson 20200 the prerequisite.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

public sealed class Lesson20201_FourOps : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var hints = new[]
        {
            "Concept first: Four Operators is today's core idea. You already built one math helper. Now build a small calculator toolkit.",
            "Define four functions: `add(a, b)`, `subtract(a, b)`, `multiply(a, b)`, and `divide(a, b)`.",
            "`divide` should use real division (`/`), not integer floor division (`//`).",
            "Each function should `return` its answer.",
        };
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Match each function name to its operator: add uses `+`, subtract uses `-`, multiply uses `*`, divide uses `/`.",
            "Each function can be one return line.",
            "`/` returns a float when needed; `//` would throw away the decimal part.",
        };
        const string starter = @"def add(a, b):
    pass

def subtract(a, b):
    pass

def multiply(a, b):
    pass

def divide(a, b):
    pass
";
        // run_tests stops at the first name in needed that is missing or not callable and reports
        // only that one. After that it looks each function up through globals() by name. An
        // exception raised by a student function is not caught, so it leaves run_tests instead of
        // becoming a FAIL line. The divide case 7 / 2 expects 3.5, which floor division (giving 3)
        // cannot match.
        var tests = @"def run_tests():
    results = []
    needed = ['add', 'subtract', 'multiply', 'divide']
    for n in needed:
        if n not in globals() or not callable(globals()[n]):
            results.append(""FAIL:"" + n + ""() not defined"")
            return results
    cases = [
        ('add', 7, 3, 10), ('subtract', 7, 3, 4),
        ('multiply', 7, 3, 21), ('divide', 7, 2, 3.5),
    ]
    ok = True
    for fn, x, y, exp in cases:
        got = globals()[fn](x, y)
        if got != exp:
            results.append(""FAIL:"" + fn + ""("" + str(x) + "", "" + str(y) + "") expected "" + str(exp) + "" got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:all four operators work"")
    return results";
        // The dictionary is empty here, unlike in the addition lesson, because no randomly chosen
        // values feed this exercise.
        return new BuiltAttempt(hints, alts, starter, tests, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new(
        20201,
        "Four Operators",
        "Build confidence with Four Operators through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 20200 },
        Tags: new[] { "python", "operators", "arithmetic" },
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 201,
        Shape: LessonShape.ClassMembers);
}
