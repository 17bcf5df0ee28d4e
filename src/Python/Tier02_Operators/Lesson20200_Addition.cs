/*
 * Builds one Python addition exercise. Two random operands are drawn and embedded in a grading
 * script, which is returned in a BuiltAttempt with fixed hint text and a starter stub. The same
 * two operands also go back in the trailing dictionary under the keys a and b, so within one call
 * the generated test case and that dictionary always agree. The Metadata property is created once
 * per instance and places this lesson after 20107.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

public sealed class Lesson20200_Addition : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Random.Next excludes its upper bound, so each operand falls in 1..49 and their sum falls
        // in 2..98.
        var n1 = rng.Next(1, 50);
        var n2 = rng.Next(1, 50);

        var hints = new[]
        {
            "Concept first: Addition is today's core idea. Functions can do math with the values passed into their parameters.",
            "Define `add(a, b)` that returns the sum of its two integer arguments.",
            "Return the answer so other code can use it; do not print it.",
        };
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. The parameters `a` and `b` already hold the numbers for each call.",
            "Use the `+` operator on the parameters.",
            "Use a `return` statement with the lesson's required values in the right order.",
        };
        const string starter = @"def add(a, b):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The script is built by plain concatenation rather than a verbatim string because one
        // line is interpolated. Every Python line carries its own \n, and its four-space
        // indentation must be kept exactly or the script will not parse.
        var tests =
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'add' not in globals() or not callable(add):\n" +
            "        results.append(\"FAIL:add() not defined\")\n" +
            "        return results\n" +
            $"    cases = [({n1}, {n2}, {n1 + n2}), (0, 0, 0), (-3, 5, 2)]\n" +
            "    ok = True\n" +
            "    for x, y, exp in cases:\n" +
            "        try:\n" +
            "            got = add(x, y)\n" +
            "        except Exception as ex:\n" +
            "            results.append(\"FAIL:add(\" + str(x) + \", \" + str(y) + \") raised \" + str(ex))\n" +
            "            ok = False; continue\n" +
            "        if got != exp:\n" +
            "            results.append(\"FAIL:add(\" + str(x) + \", \" + str(y) + \") expected \" + str(exp) + \" got \" + repr(got))\n" +
            "            ok = False\n" +
            "    if ok:\n" +
            "        results.append(\"PASS:add(a, b) returns a + b\")\n" +
            "    return results";

        return new BuiltAttempt(
            hints,
            alts,
            starter,
            tests,
            new Dictionary<string, object?> { ["a"] = n1, ["b"] = n2 });
    }

    public override LessonMetadata Metadata { get; } = new(
        20200,
        "Addition",
        "Build confidence with Addition through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 20107 },
        Tags: new[] { "python", "operators", "arithmetic" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 200,
        Shape: LessonShape.ClassMembers);
}
