/*
 * Defines a lesson with three small functions built on any, all and next over generator
 * expressions. BuildAttempt returns fixed instructions, hints, a stub defining all three names and
 * a CPython test script. The script checks that each name exists before testing it. It then tests
 * the functions in declaration order and stops at the first function that misbehaves.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier11_FunctionalAndComprehensions;

public sealed class Lesson21104_AnyAllNext : LessonStrategyBase
{
    /// <summary>
    /// Tags list all three builtins the lesson covers, alongside python.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21104,
        Title: "any / all / next",
        Description: "Build confidence with any / all / next through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Linq,
        Difficulty: 2,
        Prerequisites: new[] { 21103 },
        Tags: new[] { "python", "any", "all", "next" },
        EstimatedMinutes: 6,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1104);

    /// <summary>
    /// Returns identical text and tests on each call; rng is unused in building them.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Empty because no value is chosen at run time.
        var param = new Dictionary<string, object?>();
        // Existence is checked through globals()[n] for each of the three names. Results are
        // compared with is not False and is not True, so a solution must return the bool objects
        // themselves: returning 1 or [] fails even though those values are truthy or falsy.
        // all_positive([1, 0, 3]) must be False because 0 is not > 0, and all_positive([]) must be
        // True. first_negative([1, 2, -3, -4]) must give -3, the first match, and a list with no
        // negatives must give None.
        return new BuiltAttempt(
            new[] {
                "Concept first: any / all / next is today's core idea. `any`, `all`, and `next` answer common questions about a stream of values.",
                "Define `has_negative(items)` returning True if any element is negative.",
                "Define `all_positive(items)` returning True only if every element is positive (>0). **Edge case:** `all_positive([])` must return `True` — that's how Python's `all()` works (an empty list satisfies *every* condition vacuously).",
                "Define `first_negative(items)` returning the first negative element, or `None` if no element is negative.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `any(<gen>)` returns True if at least one item in the generator is truthy; `all(<gen>)` requires every item to be truthy.",
                "`next(<gen>, <default>)` pulls the first value from a generator, falling back to the default if it's empty.",
                "Generator expressions look like list comprehensions but with parentheses: `(x for x in items if x < 0)`.",
            },
            "def has_negative(items):\n    pass\n\ndef all_positive(items):\n    pass\n\ndef first_negative(items):\n    pass\n",
            "def run_tests():\n    results = []\n    for n in ('has_negative', 'all_positive', 'first_negative'):\n        if n not in globals() or not callable(globals()[n]):\n            results.append(\"FAIL:\" + n + \"() not defined\")\n            return results\n    if has_negative([1, 2, 3]) is not False or has_negative([1, -2, 3]) is not True:\n        results.append(\"FAIL:has_negative should use any(...) to detect at least one negative\")\n        return results\n    if all_positive([1, 2, 3]) is not True or all_positive([1, 0, 3]) is not False or all_positive([]) is not True:\n        results.append(\"FAIL:all_positive should use all(...); remember all_positive([]) is True\")\n        return results\n    if first_negative([1, 2, -3, -4]) != -3 or first_negative([1, 2, 3]) is not None:\n        results.append(\"FAIL:first_negative should use next(..., None) to return the first negative or None\")\n        return results\n    results.append(\"PASS:any/all/next behaviors correct\")\n    return results",
            param,
            null,
            null);
    }
}
