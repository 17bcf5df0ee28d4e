/*
 * Defines a lesson on closures, where multiplier(factor) returns an inner function that remembers
 * factor. BuildAttempt returns fixed instructions, hints, a stub and a CPython test script. The
 * script checks that the result is callable, tests one closure on several inputs, then builds a
 * second closure, stopping at the first failure.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier12_Callables;

public sealed class Lesson21202_HigherOrder : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 3, with tags for higher-order functions and closures.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21202,
        Title: "Function Returning a Function",
        Description: "Build confidence with Function Returning a Function through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Delegates,
        Difficulty: 3,
        Prerequisites: new[] { 21201 },
        Tags: new[] { "python", "higher-order", "closure" },
        EstimatedMinutes: 7,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1202);

    /// <summary>
    /// Returns the same instructions, hints and tests on each call; rng is unused.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Stays empty because every value below is fixed.
        var param = new Dictionary<string, object?>();
        // The script first requires multiplier(3) to be callable, so returning None fails and its
        // repr is shown. triple(4) == 12, triple(0) == 0 and triple(-2) == -6 test positive, zero
        // and negative inputs. multiplier(5)(7) == 35 then builds a fresh closure, which catches
        // an inner function that always multiplies by 3 and ignores factor.
        return new BuiltAttempt(
            new[] {
                "Concept first: Function Returning a Function is today's core idea. A closure is an inner function that remembers a value from the outer function.",
                "Define `multiplier(factor)` that returns a new function which, when called with `x`, returns `x * factor`.",
                "Example: `triple = multiplier(3); triple(4) == 12`.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Inside `multiplier`, define a nested function that takes `x`.",
                "That inner function should return `x * factor`.",
                "Return the inner function itself, not the result of calling it.",
                "The inner function remembers `factor`; that memory is the closure.",
            },
            "def multiplier(factor):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'multiplier' not in globals() or not callable(multiplier):\n        results.append(\"FAIL:multiplier() not defined\")\n        return results\n    triple = multiplier(3)\n    if not callable(triple):\n        results.append(\"FAIL:multiplier(3) should return a callable inner function, got \" + repr(triple))\n        return results\n    if triple(4) != 12 or triple(0) != 0 or triple(-2) != -6:\n        results.append(\"FAIL:the function returned by multiplier(3) should multiply by 3\")\n        return results\n    if multiplier(5)(7) != 35:\n        results.append(\"FAIL:multiplier(5)(7) expected 35; the inner function should remember factor=5\")\n        return results\n    results.append(\"PASS:closures capture factor correctly\")\n    return results",
            param,
            null,
            null);
    }
}
