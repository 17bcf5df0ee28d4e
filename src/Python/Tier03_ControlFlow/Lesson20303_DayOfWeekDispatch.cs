/*
 * Builds a fixed if/elif/else exercise in which day_name(n) maps 1 through 7 to three-letter day
 * names and anything else to '?'. Hints, alternatives with a code skeleton, a starter stub and a
 * Python grading script are returned as a BuiltAttempt with an empty value dictionary. Metadata
 * places the lesson in ControlFlow after lesson 20302.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20303_DayOfWeekDispatch : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: if/elif/else Dispatch (Day of Week) is today's core idea. A dispatch function maps one input to one answer, like a tiny lookup table written with branches.",
            "Define `day_name(n)` that maps `1`->`\"Mon\"`, `2`->`\"Tue\"`, `3`->`\"Wed\"`, `4`->`\"Thu\"`, `5`->`\"Fri\"`, `6`->`\"Sat\"`, `7`->`\"Sun\"`.",
            "For any other input, return `\"?\"`.",
            "Use an `if` / `elif` / `else` chain — one branch per day, plus the default.",
        };
        // The first alternative holds a multi-line skeleton written with \n escapes inside a
        // regular string. The four-space indentation after those escapes is part of the Python
        // shown.
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Skeleton:\n```\nif n == 1:\n    return \"Mon\"\nelif n == 2:\n    return \"Tue\"\n...\nelse:\n    return \"?\"\n```",
            "`elif` is short for \"else if\" — Python only runs the first matching branch and skips the rest.",
            "The trailing `else:` handles every value that wasn't 1..7. (Tier 13 will show you a more compact way to write this same shape using `match`/`case`, but it builds on this if/elif foundation.)",
        };
        const string starter = @"def day_name(n):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The cases cover all seven days plus 0 and -1 below the valid span and 8 above it, so the
        // default branch must run on both sides. Each failure names the input and the returned
        // value.
        var tests = @"def run_tests():
    results = []
    if 'day_name' not in globals() or not callable(day_name):
        results.append(""FAIL:day_name() not defined"")
        return results
    ok = True
    cases = [
        (1, 'Mon'), (2, 'Tue'), (3, 'Wed'), (4, 'Thu'),
        (5, 'Fri'), (6, 'Sat'), (7, 'Sun'),
        (0, '?'), (8, '?'), (-1, '?'),
    ]
    for n, exp in cases:
        got = day_name(n)
        if got != exp:
            results.append(""FAIL:day_name("" + str(n) + "") expected "" + repr(exp) + ""; check the matching branch or the final default, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:day_name handles 1..7 plus default"")
    return results";
        return new BuiltAttempt(
            hints,
            alts,
            starter,
            tests,
            new Dictionary<string, object?>());
    }

    /// <summary>
    /// Difficulty is passed positionally here, with value 2, in the slot that the operator lessons
    /// fill by name.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20303,
        "if/elif/else Dispatch (Day of Week)",
        "Build confidence with if/elif/else Dispatch (Day of Week) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.ControlFlow,
        2,
        Prerequisites: new[] { 20302 },
        Tags: new[] { "python", "control-flow", "elif", "dispatch" },
        EstimatedMinutes: 7,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 303,
        Shape: LessonShape.ClassMembers);
}
