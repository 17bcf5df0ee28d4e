/*
 * Defines a lesson on decorator factories: audit(log) returns a decorator whose wrapper records
 * each call's function name in a shared list. BuildAttempt returns fixed instructions, a
 * three-level nesting hint, a stub and a CPython test script. The script decorates a local add
 * function, calls it twice and checks both the return value and the log, stopping at the first
 * failure.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier12_Callables;

public sealed class Lesson21203_Decorators : LessonStrategyBase
{
    /// <summary>
    /// Filed under LessonCategory.Decorators, with an estimate of nine minutes.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21203,
        Title: "Decorators",
        Description: "Build confidence with Decorators through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Decorators,
        Difficulty: 3,
        Prerequisites: new[] { 21202 },
        Tags: new[] { "python", "decorator" },
        EstimatedMinutes: 9,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1203);

    /// <summary>
    /// Builds identical content on every call; rng plays no role.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Empty because no value is generated.
        var param = new Dictionary<string, object?>();
        // The script applies @audit(log) while defining add, so audit(log) runs at definition time
        // and must return a decorator. That step is outside any check, so a non-callable return
        // raises rather than adding a FAIL line. The list log belongs to the test and reaches the
        // wrapper through the closure. After add(2, 3) it must be ['add'], and after add(0, 0)
        // ['add', 'add']; logging once at decoration time or resetting per call fails. add(2, 3)
        // must still return 5.
        return new BuiltAttempt(
            new[] {
                "Concept first: Decorators is today's core idea. A decorator is a wrapper around a function. A decorator factory is a function that builds that wrapper using extra settings.",
                "Define a decorator factory `audit(log)` that returns a decorator. The returned decorator wraps a function so that **every call** appends the function's __name__ to `log` BEFORE calling, then returns the original result unchanged.",
                "Apply the decorator with `@audit(log)` syntax in your test (the harness will do this).",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. A decorator factory has **three levels of nesting**:\n  1. The outer function takes the *parameters* of the decorator (`log`).\n  2. The middle function takes the *function being decorated* (`fn`).\n  3. The inner `wrapper` is what actually replaces `fn` — it accepts whatever arguments the user calls with and returns the result.",
                "To accept *any* args, define `wrapper(*args, **kwargs)`. To call the original function with those same args, use `fn(*args, **kwargs)`.",
                "`fn.__name__` is a string holding the function's defined name — useful for the audit log.",
            },
            "def audit(log):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'audit' not in globals() or not callable(audit):\n        results.append(\"FAIL:audit() not defined\")\n        return results\n    log = []\n    @audit(log)\n    def add(a, b):\n        return a + b\n    if add(2, 3) != 5:\n        results.append(\"FAIL:decorated function should still return the original result 5\")\n        return results\n    if log != ['add']:\n        results.append(\"FAIL:log after one call expected ['add']; append fn.__name__ before calling, got \" + repr(log))\n        return results\n    add(0, 0)\n    if log != ['add', 'add']:\n        results.append(\"FAIL:log after two calls should contain two entries, got \" + repr(log))\n        return results\n    results.append(\"PASS:audit decorator logs every call\")\n    return results",
            param,
            null,
            null);
    }
}
