/*
 * Produces a randomized JavaScript challenge in which the learner writes cube(n) with the **
 * operator, together with the Node test script that grades it. BuildAttempt draws one base from
 * the Random it is given and feeds that base and its cube into the instruction text, the test
 * cases and the returned values dictionary, so all three agree within one attempt. Metadata is set
 * once per instance and does not change with the draw.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

/// <remarks>Arithmetic operators (<c>+ - * / % **</c>) and how they compose.</remarks>
public sealed class Lesson30200_ArithmeticOperators : LessonStrategyBase
{
    /// <summary>
    /// Runtime is the Node JavaScript one, matching the JavaScript test script that BuildAttempt
    /// returns.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.ArithmeticOperators,
        Title: "Arithmetic operators",
        Description: "Learn Arithmetic operators with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: [30109],
        Tags: ["javascript", "beginner", "operators"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 200,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Random.Next excludes its upper bound, so b is 2, 3, 4 or 5.
        int b = rng.Next(2, 6);
        // Plain int product, e.g. b = 4 gives 4 * 4 * 4 = 64; the largest value is 125, so there
        // is no overflow and JavaScript holds the number exactly.
        int cubed = b * b * b;
        var instructions = new[]
        {
            "Concept first: Arithmetic operators is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `cube(n)` that returns `n` raised to the third power.",
            "Use the exponent operator `**` — write `n ** 3`.",
            $"For attempt: `cube({b})` must return `{cubed}`.",
        };

        const string stub =
            "function cube(n) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Double-dollar raw string, so single braces stay literal JavaScript and only {{b}} and
        // {{cubed}} are substituted. Cases are checked in order with strict !==, and the first
        // mismatch returns a one-element FAIL array; when b is 2 the drawn case repeats the fixed
        // [2, 8] one.
        string tests = $$"""
            function runTests() {
                if (typeof cube !== "function") return ["FAIL:no function named cube"];
                const cases = [[0, 0], [1, 1], [2, 8], [{{b}}, {{cubed}}], [-3, -27]];
                for (const [n, want] of cases) {
                    const got = cube(n);
                    if (got !== want) return ["FAIL:cube(" + n + ") expected " + want + " but got " + got];
                }
                return ["PASS:cube returns n cubed"];
            }
            """;

        // The values dictionary exposes b and cubed under the same names used in the text and
        // tests.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: Arithmetic operators. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?> { ["b"] = b, ["cubed"] = cubed },
            TutorialContent: null,
            null);
    }
}
