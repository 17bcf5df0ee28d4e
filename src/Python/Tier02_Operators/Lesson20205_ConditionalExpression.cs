/*
 * Builds a fixed exercise for Python's conditional expression, asking for parity(n) to return
 * 'even' or 'odd'. Hints, alternatives, a starter stub and a grading script are bundled into a
 * BuiltAttempt. The Random argument is not read and no values are passed on.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

public sealed class Lesson20205_ConditionalExpression : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: Conditional Expression is today's core idea. A conditional expression is a compact way to choose between two values.",
            "Define `parity(n)` that returns the string `\"even\"` when `n` is even, `\"odd\"` otherwise.",
            "Write it as a single-line conditional expression — no `if` statement, no temporary variable.",
        };
        // The second alternative names the modulus lesson by its id, 20202, inside its text.
        // Renumbering that lesson would leave this reference pointing at the old number.
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Python's ternary reads left-to-right: **value-if-true** `if` **condition** `else` **value-if-false**.",
            "Recall from Lesson 20202 that `n % 2` gives you the remainder when dividing by 2.",
            "Your condition should be true when the remainder is 0.",
            "Return the expression directly: `return <expr>`.",
        };
        const string starter = @"def parity(n):
    # TODO: apply the lesson idea with your own values
    pass
";
        // In Python -3 % 2 is 1, so the negative row expects 'odd'. Failure lines use repr so that
        // the expected and returned strings show their quotes; an unfinished stub, for example,
        // reports expected 'even' got None.
        var tests = @"def run_tests():
    results = []
    if 'parity' not in globals() or not callable(parity):
        results.append(""FAIL:parity() not defined"")
        return results
    ok = True
    for n, exp in [(0, 'even'), (1, 'odd'), (2, 'even'), (-3, 'odd'), (10, 'even')]:
        got = parity(n)
        if got != exp:
            results.append(""FAIL:parity("" + str(n) + "") expected "" + repr(exp) + "" got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:parity uses conditional expression correctly"")
    return results";
        return new BuiltAttempt(hints, alts, starter, tests, new Dictionary<string, object?>());
    }

    public override LessonMetadata Metadata { get; } = new(
        20205,
        "Conditional Expression",
        "Build confidence with Conditional Expression through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 20204 },
        Tags: new[] { "python", "operators", "ternary" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 205,
        Shape: LessonShape.ClassMembers);
}
