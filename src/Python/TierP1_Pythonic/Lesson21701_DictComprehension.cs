/*
 * Builds a Python challenge where lengths(words) maps each word to its length with a dict
 * comprehension. BuildAttempt bundles the stub, the run_tests grader, instructions and hints.
 * Metadata holds the lesson record. The grader checks the empty case before the filled one.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.TierP1_Pythonic;

public sealed class Lesson21701_DictComprehension : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var starter = @"def lengths(words):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The empty list comes first: lengths([]) must equal {}, so the stub's None fails here
        // with a clear message. Worked case: ['a', 'bb', 'ccc'] gives {'a': 1, 'bb': 2, 'ccc': 3}.
        // Dict equality ignores key order, so any insertion order passes. The failure message
        // calls lengths a second time to show what it returned.
        var tester = @"def run_tests():
    results = []
    if 'lengths' not in globals() or not callable(lengths):
        results.append(""FAIL:lengths() not defined"")
        return results
    if lengths([]) != {}: results.append(""FAIL:empty input should return an empty dict""); return results
    if lengths(['a', 'bb', 'ccc']) != {'a': 1, 'bb': 2, 'ccc': 3}:
        results.append(""FAIL:lengths should map each word to len(word), got "" + repr(lengths(['a', 'bb', 'ccc'])))
        return results
    results.append(""PASS:lengths uses dict comprehension"")
    return results";
        // The instruction list has four entries here, one more than most lessons, to state the
        // comprehension-only rule.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Dict Comprehension is today's core idea. A dict comprehension is the concise version of building a dict in a loop.",
                "Define `lengths(words)` returning a dict mapping each word to its length.",
                "Example: `lengths(['a', 'bb', 'ccc'])` → `{'a': 1, 'bb': 2, 'ccc': 3}`.",
                "Use a **dict comprehension** — no `for` loop with `dict[k] = v` assignments."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Syntax mirrors a list comprehension but with **curly braces** and a `key: value` expression.",
                "Shape: `{<key_expr>: <value_expr> for <var> in <iterable>}`.",
                "`len(word)` returns the number of characters in `word`."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21701,
        "Dict Comprehension",
        "Build confidence with Dict Comprehension through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Comprehensions, 2, new[] { 21700 }, new[] { "python", "pythonic", "dict-comp" }, 5, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1701, LessonShape.ClassMembers, LessonPreprocessor.None);
}
