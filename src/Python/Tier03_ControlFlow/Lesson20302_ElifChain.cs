/*
 * Builds the letter-grade challenge, where letter_grade(score) maps a score to one of five letters
 * through an if/elif/else chain. BuildAttempt returns the stub, hints, ordered explanation steps
 * and a Python test string as one BuiltAttempt. The test string reports each mismatched score and
 * adds PASS only if none mismatch.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20302_ElifChain : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20302, Title: "elif Chain (Letter Grade)",
        Description: "Build confidence with elif Chain (Letter Grade) through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.ControlFlow, Difficulty: 1, Prerequisites: new[] { 20301 },
        Tags: new[] { "python", "control-flow", "elif" },
        EstimatedMinutes: 7, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 302,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def letter_grade(score):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: elif Chain (Letter Grade) is today's core idea. An `elif` chain is useful when there are more than two possible paths.",
            "Define `letter_grade(score)` returning `'A'` for >= 90, `'B'` for >= 80, `'C'` for >= 70, `'D'` for >= 60, else `'F'`.",
            "Use `if` / `elif` / `else`. (Python's `elif` is the equivalent of C#'s `else if`.)"
        };
        // The explanation stresses checking from the top down because the first true branch wins.
        // If score >= 60 were tested first, 95 would come back as 'D'.
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Check from highest to lowest so the first match wins.", "After `if score >= 90:`, the next branch can be `elif score >= 80:`.", "Use the final `else:` for everything below 60.", "All branches should `return` immediately." };
        // Cases 90/89 and 60/59 pin the A/B and D/F boundaries, 95 and 0 cover the extremes, and
        // 75 checks a middle bucket. For 89 the chain must fail score >= 90 and stop at score >=
        // 80, giving 'B'.
        var tests = @"def run_tests():
    results = []
    if 'letter_grade' not in globals() or not callable(letter_grade):
        results.append(""FAIL:letter_grade() not defined"")
        return results
    ok = True
    for s, exp in [(95, 'A'), (90, 'A'), (89, 'B'), (75, 'C'), (60, 'D'), (59, 'F'), (0, 'F')]:
        got = letter_grade(s)
        if got != exp:
            results.append(""FAIL:letter_grade("" + str(s) + "") expected "" + repr(exp) + ""; check your thresholds from highest to lowest, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:letter_grade matches all five buckets"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
