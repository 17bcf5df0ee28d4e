/*
 * Defines three Python lessons on absent values. Each pairs a metadata record with a BuildAttempt
 * override that returns instructions, hints, a starter stub and a grading script. The metadata
 * lists link the lessons in order: 21400 names 21302, 21401 names 21400, and 21402 names 21401.
 * Each script's `run_tests()` first checks that the learner's function exists in `globals()`, then
 * runs fixed cases. It returns on the first `FAIL:` line and adds a single `PASS:` line only when
 * every case passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier14_OptionalAndNone;

// Tier 14: Optional / None.

public sealed class Lesson21400_OptionalNone : LessonStrategyBase
{
    /// <summary>
    /// The integer list names lesson 21302; 1400 is this lesson's number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21400, "Returning None on Failure", "Build confidence with Returning None on Failure through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Nullability, 2, (IReadOnlyList<int>)new[] { 21302 }, (IReadOnlyList<string>)new[] { "python", "none", "optional" }, 5, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1400, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// The miss cases are checked with `is not None`, so a sentinel such as -1 or False fails them.
    /// Traced: [10, 20, 30] with target 20 must give index 1, and target 99 must give None. The
    /// empty list is checked on its own because a loop over it never runs, so only the return after
    /// the loop can produce None there.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: Returning None on Failure is today's core idea. `None` is useful when a search has no result.",
            "Define `find(items, target)` returning the first index where `items[i] == target`, or `None` if not found."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. `enumerate(items)` gives you both the index and the value.",
            "Return the index immediately when the value matches the target.",
            "Return `None` after the loop if nothing matched."
        },
        CodeTemplate: @"def find(items, target):
    # TODO: apply the lesson idea with your own values
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'find' not in globals() or not callable(find):
        results.append(""FAIL:find() not defined"")
        return results
    if find([10, 20, 30], 20) != 1:
        results.append(""FAIL:find([10, 20, 30], 20) should return index 1""); return results
    if find([10, 20, 30], 99) is not None:
        results.append(""FAIL:missing target should return None""); return results
    if find([], 1) is not None:
        results.append(""FAIL:empty list should return None""); return results
    results.append(""PASS:find returns index or None"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches choosing a fallback value with Python's `or` operator.
/// </summary>
public sealed class Lesson21401_OrDefault : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21400, the lesson above, and 1401 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21401, "`or` for Default Values", "Build confidence with `or` for Default Values through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Nullability, 2, (IReadOnlyList<int>)new[] { 21400 }, (IReadOnlyList<string>)new[] { "python", "none", "or", "default" }, 5, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1401, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// The test loops over four (input, expected) pairs. The two non-empty names must come back
    /// unchanged. '' and None must both become 'Anonymous': both are falsy, so `name or
    /// 'Anonymous'` evaluates to its right side. The failure message embeds the input, the expected
    /// value and the actual result via `repr`, and the loop stops at the first mismatch.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: `or` for Default Values is today's core idea. `or` can choose a backup value when the first value is empty or missing.",
            "Define `display_name(name)` returning `name` if it's non-empty, otherwise `\"Anonymous\"`.",
            "Use Python's `or` operator: `return name or 'Anonymous'`."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. `None` and `\"\"` are both falsy in Python.",
            "`x or y` returns `x` if `x` is truthy; otherwise it returns `y`.",
            "Here, the backup value is exactly `\"Anonymous\"`."
        },
        CodeTemplate: @"def display_name(name):
    # TODO: apply the lesson idea with your own values
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'display_name' not in globals() or not callable(display_name):
        results.append(""FAIL:display_name() not defined"")
        return results
    for v, exp in [('Ada', 'Ada'), ('', 'Anonymous'), (None, 'Anonymous'), ('Linus', 'Linus')]:
        got = display_name(v)
        if got != exp:
            results.append(""FAIL:display_name("" + repr(v) + "") expected "" + repr(exp) + ""; use name or 'Anonymous', got "" + repr(got))
            return results
    results.append(""PASS:display_name coalesces empties to Anonymous"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches annotating a result that may be None with `Optional` from `typing`.
/// </summary>
public sealed class Lesson21402_TypingOptional : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21401; 1402 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21402, "typing.Optional", "Build confidence with typing.Optional through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Nullability, 2, (IReadOnlyList<int>)new[] { 21401 }, (IReadOnlyList<string>)new[] { "python", "typing", "optional" }, 5, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1402, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// Unlike the other two stubs in this file, this CodeTemplate already carries the `typing`
    /// import and the annotated signature, so the learner fills in only the body. The test checks
    /// return values alone: {'a': 1} with key 'a' must give 1, and key 'b' must give None.
    /// Annotations are never inspected.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: typing.Optional is today's core idea. `Optional[int]` tells readers that the answer may be an int or may be `None`.",
            "Import `Optional` from `typing`.",
            "Define `lookup(d: dict[str, int], key: str) -> Optional[int]` that returns the value at `key` or `None` if missing.",
            "Keep the type hints in your signature — they're the whole point of this lesson."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. `d.get(key)` already returns `None` when the key is missing — no `if` needed.",
            "Annotations don't affect runtime — they document intent. The grader only checks the *return value*, not the annotations.",
            "The signature line is: `def lookup(d: dict[str, int], key: str) -> Optional[int]:`"
        },
        CodeTemplate: @"from typing import Optional

def lookup(d: dict[str, int], key: str) -> Optional[int]:
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'lookup' not in globals() or not callable(lookup):
        results.append(""FAIL:lookup() not defined"")
        return results
    if lookup({'a': 1}, 'a') != 1:
        results.append(""FAIL:lookup({'a': 1}, 'a') should return 1""); return results
    if lookup({'a': 1}, 'b') is not None:
        results.append(""FAIL:missing key should return None""); return results
    results.append(""PASS:lookup returns int or None"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}
