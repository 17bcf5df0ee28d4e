/*
 * Builds a Python challenge where pair_indexed(names, scores) returns (index, name, score) tuples
 * built with enumerate and zip. BuildAttempt returns the stub, the grader, instructions and hints.
 * Metadata holds the lesson record. The grader tests a normal case, empty input, and lists of
 * unequal length.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.TierP1_Pythonic;

public sealed class Lesson21703_EnumerateZip : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var starter = @"def pair_indexed(names, scores):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The expected values are lists of tuples, and in Python a list never equals a tuple, so
        // appending [i, n, s] fails. Worked case: ['Ada', 'Linus'] with [10, 7] gives [(0, 'Ada',
        // 10), (1, 'Linus', 7)]. The last check passes ['a', 'b'] with [1]; zip stops after one
        // pair, so only (0, 'a', 1) is expected.
        var tester = @"def run_tests():
    results = []
    if 'pair_indexed' not in globals() or not callable(pair_indexed):
        results.append(""FAIL:pair_indexed() not defined"")
        return results
    out = pair_indexed(['Ada', 'Linus'], [10, 7])
    if out != [(0, 'Ada', 10), (1, 'Linus', 7)]:
        results.append(""FAIL:expected indexed pairs [(0, 'Ada', 10), (1, 'Linus', 7)], got "" + repr(out))
        return results
    if pair_indexed([], []) != []:
        results.append(""FAIL:empty inputs should return an empty list""); return results
    if pair_indexed(['a', 'b'], [1]) != [(0, 'a', 1)]:
        results.append(""FAIL:zip should stop at the shortest input, so only ('a', 1) is paired""); return results
    results.append(""PASS:pair_indexed uses enumerate+zip"")
    return results";
        // The last hint shows the nested unpacking for i, (n, s), which yields the three parts in
        // the order the grader expects.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: enumerate and zip is today's core idea. `zip` pairs items from two lists; `enumerate` adds the index of each pair.",
                "Define `pair_indexed(names, scores)` returning a list of tuples `(index, name, score)` for each parallel pair.",
                "Use `enumerate(zip(names, scores))` (or `enumerate` with `zip`)."
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `zip(names, scores)` produces `(name, score)` pairs.",
                "`enumerate(...)` wraps each pair with its zero-based index.",
                "A loop header can unpack both layers: `for i, (n, s) in enumerate(zip(names, scores)):`."
            },
            starter, tester, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        21703,
        "enumerate and zip",
        "Build confidence with enumerate and zip through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Pythonic, 2, new[] { 21702 }, new[] { "python", "pythonic", "enumerate", "zip" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1703, LessonShape.ClassMembers, LessonPreprocessor.None);
}
