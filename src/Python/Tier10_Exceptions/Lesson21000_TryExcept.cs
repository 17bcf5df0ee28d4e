/*
 * Builds the first exceptions lesson, in which safe_divide returns a / b and turns a
 * ZeroDivisionError into None. Its CPython test script checks that the function exists, then tests
 * one ordinary division and one division by zero, returning at the first failure.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier10_Exceptions;

public sealed class Lesson21000_TryExcept : LessonStrategyBase
{
    /// <summary>
    /// Ranks 2, below the generics lessons at 3, and names 20902 as its single integer-array entry.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        21000, "try / except",
        "Build confidence with try / except through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Exceptions, 2,
        new[] { 20902 },
        new[] { "python", "exceptions", "try-except" },
        EstimatedMinutes: 6,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1000,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // In Python 3, 10 / 2 is the float 5.0, which compares equal to 5, so true division passes
        // the first check. The zero case uses is not None, so returning 0 or False fails, and its
        // failure message calls safe_divide(7, 0) a second time through repr. The starter's pass
        // returns None, so it fails at 10 / 2 before reaching the zero case.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: try / except is today's core idea. Exceptions are Python's way of saying 'something unusual happened, and normal code cannot continue here.'",
                "Define `safe_divide(a, b)` that returns `a / b`, or `None` if `b == 0`.",
                "Use `try` / `except ZeroDivisionError`.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Put the risky operation, `a / b`, inside the `try` block.",
                "Catch only `ZeroDivisionError`, not a bare `except`.",
                "Inside that except block, return `None` as the safe fallback.",
            },
            "def safe_divide(a, b):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'safe_divide' not in globals() or not callable(safe_divide):\n" +
            "        results.append(\"FAIL:safe_divide() not defined\")\n" +
            "        return results\n" +
            "    if safe_divide(10, 2) != 5:\n" +
            "        results.append(\"FAIL:safe_divide(10, 2) expected 5; the normal path should return a / b\")\n" +
            "        return results\n" +
            "    if safe_divide(7, 0) is not None:\n" +
            "        results.append(\"FAIL:safe_divide(7, 0) expected None; catch ZeroDivisionError and return None, got \" + repr(safe_divide(7, 0)))\n" +
            "        return results\n" +
            "    results.append(\"PASS:safe_divide handles zero\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
