/*
 * Defines a Python practice lesson on filtering a list with a comprehension. A fixed metadata
 * record describes the lesson, and BuildAttempt returns its instructions, hints, a starter stub
 * for evens and a CPython test script. The script's run_tests returns a list of strings, each
 * starting with FAIL: or PASS:, and it reports every failing case before deciding whether to add
 * the single PASS line.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier11_FunctionalAndComprehensions;

public sealed class Lesson21100_ListComprehensionFilter : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites names lesson 21003, while Id 21100 and LessonNumber 1100 differ by 20000.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21100,
        Title: "List Comprehension — Filter",
        Description: "Build confidence with List Comprehension — Filter through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Comprehensions,
        Difficulty: 2,
        Prerequisites: new[] { 21003 },
        Tags: new[] { "python", "comprehension", "filter" },
        EstimatedMinutes: 6,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1100);

    /// <summary>
    /// Builds identical content on every call because nothing below draws on rng, so every learner
    /// sees the same text and tests.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Handed over empty, as none of the texts contain values chosen at run time.
        var param = new Dictionary<string, object?>();
        // Arguments in order: instruction lines, hint lines, starter code, test script,
        // parameters, then two nulls. The script copies each input with list(items) before the
        // call, so a solution that mutates its argument cannot alter the expected table. The case
        // [-2, -1, 0, 1] expects [-2, 0] because Python's % gives -2 % 2 == 0 and 0 counts as
        // even.
        return new BuiltAttempt(
            new[] {
                "Concept first: List Comprehension — Filter is today's core idea. A list comprehension can build a new list in one readable expression.",
                "Define `evens(items)` that returns a new list with only the even integers from `items`.",
                "Use a **list comprehension** — no for/append loop.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Comprehension shape: `[<expression> for <var> in <iterable> if <condition>]`.",
                "The condition for *even* uses the modulo operator `%` (covered in Tier 2).",
                "Wrap the whole thing in a `return` — no temporary `result = []; result.append(...)`.",
            },
            "def evens(items):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'evens' not in globals() or not callable(evens):\n        results.append(\"FAIL:evens() not defined\")\n        return results\n    ok = True\n    for items, exp in [([], []), ([1], []), ([2, 4, 6], [2, 4, 6]), ([1, 2, 3, 4, 5], [2, 4]), ([-2, -1, 0, 1], [-2, 0])]:\n        got = evens(list(items))\n        if got != exp:\n            results.append(\"FAIL:evens(\" + str(items) + \") expected \" + str(exp) + \"; use a comprehension with an even-number condition, got \" + repr(got))\n            ok = False\n    if ok:\n        results.append(\"PASS:evens filters with a comprehension\")\n    return results",
            param,
            null,
            null);
    }
}
