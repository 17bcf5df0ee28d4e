/*
 * Builds a Python challenge where reverse_every_other(items) returns the sequence reversed, taking
 * every second item, via one slice. BuildAttempt returns the stub, the grader, instructions and
 * hints. Metadata holds the lesson record. The grader runs a six-item case, then empty input, then
 * a one-item list.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.TierP1_Pythonic;

public sealed class Lesson21704_AdvancedSlicing : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var starter = @"def reverse_every_other(items):
    # TODO: apply the lesson idea with your own values
    pass
";
        // A slice such as items[::-2] starts at the last element and steps back by two. On [1, 2,
        // 3, 4, 5, 6] that visits indexes 5, 3 and 1, giving [6, 4, 2]. The same slice returns []
        // for [] and ['a'] for ['a'], which covers the other two checks. A slice always builds a
        // new list, so the input is left unchanged.
        var tester = @"def run_tests():
    results = []
    if 'reverse_every_other' not in globals() or not callable(reverse_every_other):
        results.append(""FAIL:reverse_every_other() not defined"")
        return results
    if reverse_every_other([1, 2, 3, 4, 5, 6]) != [6, 4, 2]:
        results.append(""FAIL:[1..6] expected [6, 4, 2]; use a negative step with size 2, got "" + repr(reverse_every_other([1, 2, 3, 4, 5, 6])))
        return results
    if reverse_every_other([]) != []:
        results.append(""FAIL:empty input should return an empty list""); return results
    if reverse_every_other(['a']) != ['a']:
        results.append(""FAIL:single element should return the same one-item list""); return results
    results.append(""PASS:advanced slice produces reversed every other element"")
    return results";
        // The examples in the instructions list the same three cases the grader checks, in the
        // same order.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Advanced Slicing (start:stop:step) is today's core idea. Advanced slicing is a compact way to copy, reverse, or skip through a sequence.",
                "Define `reverse_every_other(items)` that returns a new list with the items reversed, taking every other one.",
                "Examples: `[1, 2, 3, 4, 5, 6]` → `[6, 4, 2]`. `['a']` → `['a']`. `[]` → `[]`.",
                "Solve it with a single slice expression — no loops, no `reversed()` call."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Full slice syntax is `[start:stop:step]`; omitted parts default to start/end of the sequence.",
                "A **negative step** walks the sequence backwards.",
                "A step of magnitude 2 takes every second element."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    /// <summary>
    /// The metadata's lesson number 21704 matches the class name, as in the other lesson files.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21704,
        "Advanced Slicing (start:stop:step)",
        "Build confidence with Advanced Slicing (start:stop:step) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Pythonic, 2, new[] { 21703 }, new[] { "python", "pythonic", "slicing" }, 5, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1704, LessonShape.ClassMembers, LessonPreprocessor.None);
}
