/*
 * Builds the if/else challenge, where pass_or_fail(score) returns 'pass' or 'fail'. The stub,
 * three hints, three explanation steps and a Python test string are packed into one BuiltAttempt.
 * The tests centre on the 60-point boundary, so the exact comparison a submission uses decides the
 * outcome.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20301_IfElse : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites points back to 20300, the plain if lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 20301, Title: "if / else",
        Description: "Build confidence with if / else through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.ControlFlow, Difficulty: 1, Prerequisites: new[] { 20300 },
        Tags: new[] { "python", "control-flow", "if-else" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 301,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def pass_or_fail(score):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: if / else is today's core idea. This lesson is about a clear two-way choice: pass or fail.",
            "Define `pass_or_fail(score)` that returns `\"pass\"` when `score >= 60`, otherwise `\"fail\"`.",
            "The boundary matters: a score of exactly `60` is a pass."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Use one `if score >= 60:` branch.", "Use `else:` for scores below 60.", "Both branches must `return` a string." };
        // Cases 59 and 60 sit on either side of the threshold. A submission written with score >
        // 60 returns 'fail' for 60 and gets a FAIL line naming that input, while 0, 75 and 100
        // still match. PASS is appended only when all five cases agree.
        var tests = @"def run_tests():
    results = []
    if 'pass_or_fail' not in globals() or not callable(pass_or_fail):
        results.append(""FAIL:pass_or_fail() not defined"")
        return results
    ok = True
    for s, exp in [(0, 'fail'), (59, 'fail'), (60, 'pass'), (75, 'pass'), (100, 'pass')]:
        got = pass_or_fail(s)
        if got != exp:
            results.append(""FAIL:pass_or_fail("" + str(s) + "") expected "" + repr(exp) + ""; check the 60-point boundary, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:pass_or_fail covers boundary at 60"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
