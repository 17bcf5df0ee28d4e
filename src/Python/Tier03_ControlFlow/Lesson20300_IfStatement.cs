/*
 * Builds the first control-flow challenge, in which sign(n) must choose between two strings.
 * BuildAttempt combines a Python starter function, hint and explanation text, and a Python test
 * script held in a string into one BuiltAttempt. The test script checks sign against fixed inputs
 * and returns result strings that start with "FAIL:" or "PASS:".
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20300_IfStatement : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 20206 as the lesson before this one, and the next lesson, 20301, lists
    /// 20300 in turn.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 20300, Title: "if Statement",
        Description: "Build confidence with if Statement through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.ControlFlow, Difficulty: 1, Prerequisites: new[] { 20206 },
        Tags: new[] { "python", "control-flow", "if" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 300,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub body is only pass, so an unchanged submission returns None and fails every test
        // case.
        var codeSkeleton =
            "def sign(n):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: if Statement is today's core idea. An `if` statement lets code choose a path based on a yes/no condition.",
            "Define `sign(n)` that returns `\"positive\"` if `n > 0`, otherwise `\"non-positive\"`.",
            "Remember that zero is not positive, so `0` should return `\"non-positive\"`."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Use `if n > 0:` for the positive path.", "The return line under the `if` must be indented.", "Use `else:` for every value that did not pass the first check." };
        // The existence check relies on or short-circuiting, so callable(sign) is never evaluated
        // when the name is missing and no NameError is raised. Every failing case is recorded
        // before ok decides whether PASS is added. For example, if sign(0) returns 'positive', the
        // result holds one FAIL line naming 0 and no PASS line.
        var tests = @"def run_tests():
    results = []
    if 'sign' not in globals() or not callable(sign):
        results.append(""FAIL:sign() not defined"")
        return results
    ok = True
    for n, exp in [(1, 'positive'), (0, 'non-positive'), (-1, 'non-positive'), (50, 'positive')]:
        got = sign(n)
        if got != exp:
            results.append(""FAIL:sign("" + str(n) + "") should be "" + repr(exp) + ""; check the positive vs non-positive branch, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:sign branches correctly"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
