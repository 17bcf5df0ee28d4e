/*
 * Builds a fixed JavaScript challenge where the learner writes sumTo(n) with a counting for loop,
 * and the Node test script that grades it. The Random argument is not read, so every attempt is
 * the same, and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks>Basic <c>for</c> loop sum from 1 to n.</remarks>
public sealed class Lesson30303_ForLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.ForLoop,
        Title: "Classic for loop",
        Description: "Learn Classic for loop with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 1,
        Prerequisites: [LessonId.SwitchStatement],
        Tags: ["javascript", "beginner", "loops"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 303,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // With total starting at 0 and the condition i <= n, the body never runs for n of 0 or
        // less, so the loop alone already returns the 0 the last step asks for.
        var instructions = new[]
        {
            "Concept first: Classic for loop is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `sumTo(n)` that returns the sum of the integers `1 + 2 + 3 + ... + n`.",
            "Use a classic `for (let i = 1; i <= n; i++)` loop and accumulate into a `let total = 0`.",
            "If `n <= 0`, return `0`.",
        };

        // The stub body is only a comment, so it returns undefined.
        const string stub =
            "function sumTo(n) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Expected sums follow n(n+1)/2, e.g. 10 gives 10*11/2 = 55 and 100 gives 5050; -5 and 0
        // test the empty loop. Strict !== rejects a string such as "6" and the undefined the
        // unchanged stub returns.
        const string tests = """
            function runTests() {
                if (typeof sumTo !== "function") return ["FAIL:no function named sumTo"];
                const cases = [[0, 0], [1, 1], [3, 6], [10, 55], [-5, 0], [100, 5050]];
                for (const [n, want] of cases) {
                    const got = sumTo(n);
                    if (got !== want) return ["FAIL:sumTo(" + n + ") expected " + want + " but got " + got];
                }
                return ["PASS:sumTo accumulates 1..n"];
            }
            """;

        // The dictionary is empty because no value is drawn.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: Classic for loop. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function sumTo(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
