/*
 * Builds a Python challenge where unique_lower(words) returns a set of lowercased words.
 * BuildAttempt returns the stub, a grader that checks the result's type before its contents,
 * instructions and hints. Metadata holds the lesson record.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.TierP1_Pythonic;

public sealed class Lesson21702_SetComprehension : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var starter = @"def unique_lower(words):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The isinstance check runs before the equality check. A list or a frozenset fails with
        // its type name rather than a confusing value message. Worked case: ['Hi', 'hi', 'BYE',
        // 'Bye'] lowercases to hi, hi, bye, bye, and the set collapses this to {'hi', 'bye'}. Set
        // equality ignores order, so printing order never matters.
        var tester = @"def run_tests():
    results = []
    if 'unique_lower' not in globals() or not callable(unique_lower):
        results.append(""FAIL:unique_lower() not defined"")
        return results
    out = unique_lower(['Hi', 'hi', 'BYE', 'Bye'])
    if not isinstance(out, set):
        results.append(""FAIL:must return a set, got "" + type(out).__name__)
        return results
    if out != {'hi', 'bye'}:
        results.append(""FAIL:expected lowercase unique words {'hi', 'bye'}, got "" + repr(out))
        return results
    results.append(""PASS:unique_lower returns a set comprehension result"")
    return results";
        // The example in the instructions uses the same input and expected set as the grader, so
        // the learner sees the exact case being tested.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Set Comprehension is today's core idea. A set comprehension transforms values and removes duplicates in one expression.",
                "Define `unique_lower(words)` that returns a **set** containing every word lowercased — duplicates collapse automatically.",
                "Example: `unique_lower(['Hi', 'hi', 'BYE', 'Bye'])` → `{'hi', 'bye'}`.",
                "Use a **set comprehension** — not a list, not a `for` loop with `.add()`."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Set comprehensions use curly braces with no `key:` part — just the value expression.",
                "Shape: `{<expr> for <var> in <iterable>}`.",
                "Strings have a `.lower()` method that returns the lowercase version."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21702,
        "Set Comprehension",
        "Build confidence with Set Comprehension through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Comprehensions, 2, new[] { 21701 }, new[] { "python", "pythonic", "set-comp" }, 5, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1702, LessonShape.ClassMembers, LessonPreprocessor.None);
}
