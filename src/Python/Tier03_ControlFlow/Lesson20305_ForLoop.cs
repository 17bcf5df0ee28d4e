/*
 * Builds a fixed loop exercise where sum_to(n) adds 1 through n and returns 0 for n <= 0. Hints,
 * alternatives, a starter stub and a Python grading script are returned as a BuiltAttempt with an
 * empty value dictionary. The Random argument is not read.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20305_ForLoop : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: for Loop with range is today's core idea. A `for` loop repeats a block once for each value from a sequence.",
            "Define `sum_to(n)` that returns `1 + 2 + ... + n` for any positive integer n. Return 0 for n <= 0.",
            "Use a `for` loop and `range(...)`.",
        };
        // range(1, n + 1) yields nothing when n <= 0. The loop-and-accumulate approach in these
        // steps therefore returns 0 for those inputs without a separate check.
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Start with `total = 0` before the loop.",
            "`range(1, n + 1)` gives 1 through n, including n.",
            "Inside the loop, add each number into total with `total += i`.",
            "Return `total` after the loop has finished.",
        };
        const string starter = @"def sum_to(n):
    # TODO: apply the lesson idea with your own values
    pass
";
        // Expected totals follow n(n+1)/2: 10 gives 55 and 100 gives 5050. The rows for 0 and -1
        // both expect 0. The PASS text lists the same set of n as the cases, so editing one means
        // editing the other.
        var tests = @"def run_tests():
    results = []
    if 'sum_to' not in globals() or not callable(sum_to):
        results.append(""FAIL:sum_to() not defined"")
        return results
    ok = True
    for n, exp in [(0, 0), (-1, 0), (1, 1), (5, 15), (10, 55), (100, 5050)]:
        got = sum_to(n)
        if got != exp:
            results.append(""FAIL:sum_to("" + str(n) + "") expected "" + str(exp) + ""; check your range start/end and final return, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:sum_to correct for n in {-1,0,1,5,10,100}"")
    return results";
        return new BuiltAttempt(
            hints,
            alts,
            starter,
            tests,
            new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new(
        20305,
        "for Loop with range",
        "Build confidence with for Loop with range through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.ControlFlow,
        1,
        Prerequisites: new[] { 20304 },
        Tags: new[] { "python", "control-flow", "for", "range" },
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 305,
        Shape: LessonShape.ClassMembers);
}
