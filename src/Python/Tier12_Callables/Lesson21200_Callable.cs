/*
 * Defines a lesson in which a function is passed as an argument and applied twice. BuildAttempt
 * returns fixed instructions, hints, an apply_twice stub and a CPython test script. The script
 * checks every case in a table, collects a FAIL: line for each mismatch, and adds PASS: only if
 * none failed.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier12_Callables;

public sealed class Lesson21200_Callable : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites names lesson 21105, and Category is Delegates, as for the rest of this tier.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21200,
        Title: "Functions Are Values",
        Description: "Build confidence with Functions Are Values through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Delegates,
        Difficulty: 2,
        Prerequisites: new[] { 21105 },
        Tags: new[] { "python", "callable", "first-class" },
        EstimatedMinutes: 6,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1200);

    /// <summary>
    /// Builds the same attempt each time; rng does not affect it.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Handed over empty since all values are literal.
        var param = new Dictionary<string, object?>();
        // Worked cases: y + 1 from 5 gives 6 and then 7; y * 2 from 3 gives 6 and then 12;
        // appending '!' to 'hi' gives 'hi!' and then 'hi!!'. Calling fn only once yields 6, 6 and
        // 'hi!', so every case catches it. The failure text is built with str.format, where {!r}
        // shows the repr of the result.
        return new BuiltAttempt(
            new[] {
                "Concept first: Functions Are Values is today's core idea. In Python, functions are values: you can pass one into another function like any other argument.",
                "Define `apply_twice(fn, x)` that returns `fn(fn(x))`.",
                "Example: `apply_twice(lambda y: y + 1, 5)` returns 7.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. First call `fn(x)` to transform the value once.",
                "Then pass that result into `fn(...)` again.",
                "Return the second result.",
            },
            "def apply_twice(fn, x):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'apply_twice' not in globals() or not callable(apply_twice):\n        results.append(\"FAIL:apply_twice() not defined\")\n        return results\n    ok = True\n    for fn, x, exp in [(lambda y: y + 1, 5, 7), (lambda y: y * 2, 3, 12), (lambda s: s + '!', 'hi', 'hi!!')]:\n        got = apply_twice(fn, x)\n        if got != exp:\n            results.append(\"FAIL:apply_twice(...,{}) expected {}; call fn twice in a row, got {!r}\".format(x, exp, got))\n            ok = False\n    if ok:\n        results.append(\"PASS:apply_twice composes the function\")\n    return results",
            param,
            null,
            null);
    }
}
