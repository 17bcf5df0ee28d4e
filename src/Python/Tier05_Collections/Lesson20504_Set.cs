/*
 * Builds the set challenge, in which unique_count(items) must count the distinct values in a list.
 * BuildAttempt packs the stub, hints, explanation and a Python test string into one BuiltAttempt.
 * The test loops over five list cases and adds PASS only when none of them fail.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections;

public sealed class Lesson20504_Set : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20504, Title: "Deduplicate with Set",
        Description: "Build confidence with Deduplicate with Set through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Collections, Difficulty: 2, Prerequisites: new[] { 20503 },
        Tags: new[] { "python", "collections", "set" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 504,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def unique_count(items):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Deduplicate with Set is today's core idea. A `set` keeps unique values: duplicates collapse into one copy.",
            "Define `unique_count(items)` returning the number of distinct values in the list.",
            "Use the `set` type or `set()` constructor."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. `set(items)` builds a set from the list.", "`len(...)` counts how many values are in a collection.", "You can combine them, or build the set step by step." };
        // Each call receives list(items), a fresh copy, so a submission that changes its argument
        // still leaves items intact for the failure message. The empty list must give 0 and [1, 1,
        // 1] must give 1. [1, 2, 3, 2, 1] collapses to {1, 2, 3}, giving 3, and ['a', 'b', 'a']
        // checks strings as well as numbers.
        var tests = @"def run_tests():
    results = []
    if 'unique_count' not in globals() or not callable(unique_count):
        results.append(""FAIL:unique_count() not defined"")
        return results
    ok = True
    for items, exp in [([], 0), ([1], 1), ([1, 1, 1], 1), ([1, 2, 3, 2, 1], 3), (['a', 'b', 'a'], 2)]:
        got = unique_count(list(items))
        if got != exp:
            results.append(""FAIL:unique_count("" + str(items) + "") expected "" + str(exp) + ""; duplicates should count only once, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:unique_count counts distinct values"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
