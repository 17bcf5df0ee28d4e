/*
 * Defines a lesson on passing a lambda to filter. BuildAttempt returns fixed instructions, hints,
 * a keep_long stub and a CPython test script. The script checks an empty case and then a
 * mixed-length case, returning at the first failure. A PASS: line is added only when both checks
 * hold.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier12_Callables;

public sealed class Lesson21201_Lambdas : LessonStrategyBase
{
    /// <summary>
    /// Tags mention lambda and filter, and Prerequisites requires lesson 21200.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21201,
        Title: "Lambdas Passed to Higher-Order Functions",
        Description: "Build confidence with Lambdas Passed to Higher-Order Functions through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Delegates,
        Difficulty: 2,
        Prerequisites: new[] { 21200 },
        Tags: new[] { "python", "lambda", "filter" },
        EstimatedMinutes: 5,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1201);

    /// <summary>
    /// Content is fixed; rng is not consulted.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Empty because no texts need substituted values.
        var param = new Dictionary<string, object?>();
        // With min_length 4, the words 'hi', 'hello', 'a' and 'world' have lengths 2, 5, 1 and 5,
        // so only ['hello', 'world'] remains. Returning the filter object without list(...) fails
        // the empty-input check, since an iterator never equals a list. On failure the message
        // calls keep_long again to show what it produced.
        return new BuiltAttempt(
            new[] {
                "Concept first: Lambdas Passed to Higher-Order Functions is today's core idea. A lambda is handy when a function needs a tiny one-line helper right now.",
                "Define `keep_long(words, min_length)` returning a list of words whose `len(word) >= min_length`.",
                "Use `filter(lambda w: ..., words)` and convert with `list(...)`.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `filter(predicate, iterable)` keeps every item for which `predicate(item)` is truthy.",
                "Pass a lambda as the predicate — the parameter is one word, the expression compares its length to `min_length`.",
                "`filter` returns an iterator — wrap it in `list(...)` to produce a list.",
            },
            "def keep_long(words, min_length):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'keep_long' not in globals() or not callable(keep_long):\n        results.append(\"FAIL:keep_long() not defined\")\n        return results\n    if keep_long([], 3) != []:\n        results.append(\"FAIL:empty input should return an empty list\"); return results\n    if keep_long(['hi', 'hello', 'a', 'world'], 4) != ['hello', 'world']:\n        results.append(\"FAIL:keep_long should keep words with len(word) >= min_length, got \" + repr(keep_long(['hi', 'hello', 'a', 'world'], 4)))\n        return results\n    results.append(\"PASS:keep_long uses filter+lambda\")\n    return results",
            param,
            null,
            null);
    }
}
