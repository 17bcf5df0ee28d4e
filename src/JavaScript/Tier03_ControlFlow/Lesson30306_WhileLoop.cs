/*
 * Builds a fixed JavaScript challenge where the learner writes factorial(n) with a while loop, and
 * the Node test script that grades it. The Random argument is not read, every attempt is the same,
 * and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks><c>while</c> loop for factorial.</remarks>
public sealed class Lesson30306_WhileLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.WhileLoop,
        Title: "while loop",
        Description: "Learn while loop with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 1,
        Prerequisites: [LessonId.ForInLoop],
        Tags: ["javascript", "beginner", "loops"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 306,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The 0 case means the running product must start at 1, not 0; a loop that runs while a
        // counter is at most n then skips its body for n = 0 and returns that 1.
        var instructions = new[]
        {
            "Concept first: while loop is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `factorial(n)` that returns `n!` (the product `1 * 2 * 3 * ... * n`).",
            "Use a `while` loop. `factorial(0)` is `1` by mathematical convention.",
            "Examples: `factorial(0)` is `1`, `factorial(1)` is `1`, `factorial(5)` is `120`.",
        };

        // The stub returns undefined, failing the first case, which expects 1.
        const string stub =
            "function factorial(n) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Cases climb to 7! = 5040, far inside the range where JavaScript numbers hold integers
        // exactly, so the strict !== comparison is exact; 5 traces as 1*2*3*4*5 = 120. Only
        // non-negative inputs are tested.
        const string tests = """
            function runTests() {
                if (typeof factorial !== "function") return ["FAIL:no function named factorial"];
                const cases = [[0, 1], [1, 1], [2, 2], [5, 120], [7, 5040]];
                for (const [n, want] of cases) {
                    const got = factorial(n);
                    if (got !== want) return ["FAIL:factorial(" + n + ") expected " + want + " but got " + got];
                }
                return ["PASS:factorial multiplies 1..n with a while loop"];
            }
            """;

        // Three hints and the stub go back with no drawn values.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: while loop. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function factorial(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
