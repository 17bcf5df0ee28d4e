/*
 * Builds a fixed exercise asking for two boolean helpers, is_greater and is_equal. Hints, a
 * two-stub starter and a Python grading script are packed into a BuiltAttempt. The Random argument
 * is unused and the value dictionary is empty, so each call returns the same content.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

public sealed class Lesson20203_Comparison : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: Comparison Operators is today's core idea. Comparison operators answer yes/no questions, so they produce booleans.",
            "Define `is_greater(a, b)` that returns `True` when `a` is strictly greater than `b`, `False` otherwise.",
            "Define `is_equal(a, b)` that returns `True` when both arguments are equal, `False` otherwise.",
        };
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. `>` is the *greater-than* operator. By itself, `a > b` is already a `bool` — no `if` needed.",
            "`==` is the *equality* operator (the single `=` is for assignment). `a == b` is also a `bool`.",
            "You can return that bool directly: `return a > b` is a complete function body.",
        };
        const string starter = @"def is_greater(a, b):
    pass

def is_equal(a, b):
    pass
";
        // Both names are checked before any case runs, and the check stops at the first missing
        // one. The is_greater case (4, 4, False) separates > from >=, and (-1, -7, True) covers
        // negatives. The is_equal rows mix ints and strings, so its failure message uses repr on
        // the arguments to show quotes around 'x' and 'a'. The is_greater message uses str.
        var tests = @"def run_tests():
    results = []
    for n in ('is_greater', 'is_equal'):
        if n not in globals() or not callable(globals()[n]):
            results.append(""FAIL:"" + n + ""() not defined"")
            return results
    ok = True
    for a, b, exp in [(5, 3, True), (3, 5, False), (4, 4, False), (-1, -7, True)]:
        got = is_greater(a, b)
        if got != exp:
            results.append(""FAIL:is_greater("" + str(a) + "", "" + str(b) + "") expected "" + str(exp) + "" got "" + repr(got))
            ok = False
    for a, b, exp in [(1, 1, True), (1, 2, False), ('x', 'x', True), ('a', 'b', False)]:
        got = is_equal(a, b)
        if got != exp:
            results.append(""FAIL:is_equal("" + repr(a) + "", "" + repr(b) + "") expected "" + str(exp) + "" got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:comparison helpers work"")
    return results";
        return new BuiltAttempt(hints, alts, starter, tests, new Dictionary<string, object?>());
    }

    /// <summary>
    /// Category, difficulty and tags follow the other operator lessons, and Prerequisites chains
    /// this lesson after 20202. The first constructor argument and LessonNumber both encode the
    /// same lesson, 20203 and 203.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20203,
        "Comparison Operators",
        "Build confidence with Comparison Operators through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 20202 },
        Tags: new[] { "python", "operators", "comparison" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 203,
        Shape: LessonShape.ClassMembers);
}
