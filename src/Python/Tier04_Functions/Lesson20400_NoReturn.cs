/*
 * Opens the functions tier with a side-effect challenge: record_visit(visits, place) must append
 * to the caller's list and return nothing. BuildAttempt bundles the stub, hints, explanation and a
 * Python test string into one BuiltAttempt. Unlike the loop-based tests in the other lessons, this
 * script returns at the first failing check, so it produces at most one FAIL line.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier04_Functions;

public sealed class Lesson20400_NoReturn : LessonStrategyBase
{
    /// <summary>
    /// Category switches to Methods for this tier, and Prerequisites lists 20307.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 20400, Title: "Functions Without Return",
        Description: "Build confidence with Functions Without Return through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Methods, Difficulty: 1, Prerequisites: new[] { 20307 },
        Tags: new[] { "python", "functions", "side-effects" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 400,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def record_visit(visits, place):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Functions Without Return is today's core idea. Not every function gives a new value back. Some functions change an object they were handed.",
            "Define `record_visit(visits, place)` that **mutates** the provided `visits` list by appending `place`.",
            "It must return `None`, which Python does automatically when there is no `return` line."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. `visits` is already a list, so you can call `visits.append(place)`.", "Do the append as the side effect.", "No `return` line at all; Python will return `None` for you." };
        // The checks run in order: the return value must be None, then the list seen must hold
        // ['Tokyo'], then a second call on the same list must leave ['Tokyo', 'Lima']. A body that
        // rebinds visits to visits + [place] leaves seen empty and fails the second check. A body
        // that returns the list fails the first check.
        var tests = @"def run_tests():
    results = []
    if 'record_visit' not in globals() or not callable(record_visit):
        results.append(""FAIL:record_visit() not defined"")
        return results
    seen = []
    ret = record_visit(seen, 'Tokyo')
    if ret is not None:
        results.append(""FAIL:record_visit should change the list and let Python return None, got "" + repr(ret))
        return results
    if seen != ['Tokyo']:
        results.append(""FAIL:after one call, visits should contain ['Tokyo']; check append(place), got "" + repr(seen))
        return results
    record_visit(seen, 'Lima')
    if seen != ['Tokyo', 'Lima']:
        results.append(""FAIL:after the second call, the same list should contain both visits, got "" + repr(seen))
        return results
    results.append(""PASS:record_visit appends and returns None"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
