/*
 * Builds the lesson in which audited_divide logs through finally. The test script passes in an
 * empty list, and the learner's function must mutate that same list, appending 'error' on division
 * by zero and 'done' on every path. The script compares the whole list, so both the entries and
 * their order count, and it returns at the first failing path.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier10_Exceptions;

// 21000: try/except -> 21001: add finally for always-on cleanup.
public sealed class Lesson21001_TryExceptFinally : LessonStrategyBase
{
    /// <summary>
    /// Rank, minutes and category match lesson 21000, with the try-except tag replaced by finally.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        21001, "try / except / finally",
        "Build confidence with try / except / finally through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Exceptions, 2,
        new[] { 21000 },
        new[] { "python", "exceptions", "finally" },
        EstimatedMinutes: 6,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1001,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // A fresh list is created for each path, so entries from the first call cannot leak into
        // the second. With 10 and 2, the function must return 5.0 and leave ['done']. With 1 and
        // 0, it must return None and leave ['error', 'done'], because except runs before finally.
        // Because or short-circuits, the log comparison runs only when the return value was right,
        // but each failure message still shows the log.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: try / except / finally is today's core idea. `finally` is for cleanup that must happen whether the risky action worked or failed.",
                "Define `audited_divide(a, b, log)` where `log` is a list.",
                "Try `a / b`. On `ZeroDivisionError` append `'error'` to `log` and return `None`. Otherwise return the result.",
                "In **all** cases, append `'done'` to `log` after the operation. Use `finally`.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. The `try` block should return the division result when it works.",
                "The `except ZeroDivisionError` block should append `'error'` and return `None`.",
                "The `finally` block should append `'done'` in both paths.",
                "Append the strings exactly as listed; the checks are case sensitive.",
            },
            "def audited_divide(a, b, log):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'audited_divide' not in globals() or not callable(audited_divide):\n" +
            "        results.append(\"FAIL:audited_divide() not defined\")\n" +
            "        return results\n" +
            "    log = []\n" +
            "    if audited_divide(10, 2, log) != 5 or log != ['done']:\n" +
            "        results.append(\"FAIL:happy path should return 5 and log only ['done']; got log \" + repr(log))\n" +
            "        return results\n" +
            "    log = []\n" +
            "    if audited_divide(1, 0, log) is not None or log != ['error', 'done']:\n" +
            "        results.append(\"FAIL:error path should return None and log ['error', 'done']; got log \" + repr(log))\n" +
            "        return results\n" +
            "    results.append(\"PASS:finally runs in both paths\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
