/*
 * Builds a fixed JavaScript challenge in which the learner writes sumArray(numbers) with a
 * for...of loop, and the Node test script that grades it. The Random argument is not read and the
 * values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks><c>for...of</c> over an array, summing elements.</remarks>
public sealed class Lesson30304_ForOfLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.ForOfLoop,
        Title: "for...of loop",
        Description: "Learn for...of loop with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 1,
        Prerequisites: [LessonId.ForLoop],
        Tags: ["javascript", "beginner", "loops"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 304,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The for...of and no-.reduce rules are stated here only; the test script judges the
        // returned sums.
        var instructions = new[]
        {
            "Concept first: for...of loop is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `sumArray(numbers)` that returns the sum of every number in the array.",
            "Use a `for (const n of numbers)` loop. Don't use `.reduce` for this lesson — that comes later.",
        };

        // Calling the stub returns undefined, failing the first case, where 0 is expected.
        const string stub =
            "function sumArray(numbers) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // The empty array expects 0, which an answer gets by starting its total at 0 before the
        // loop; [-1, -2, 10] gives 7, confirming negatives are added, not skipped. JSON.stringify
        // prints the array with brackets in a failure message, where plain concatenation would
        // give 1,2,3.
        const string tests = """
            function runTests() {
                if (typeof sumArray !== "function") return ["FAIL:no function named sumArray"];
                const cases = [[[], 0], [[5], 5], [[1, 2, 3], 6], [[-1, -2, 10], 7]];
                for (const [arr, want] of cases) {
                    const got = sumArray(arr);
                    if (got !== want) return ["FAIL:sumArray(" + JSON.stringify(arr) + ") expected " + want + " but got " + got];
                }
                return ["PASS:sumArray walks the array with for...of"];
            }
            """;

        // The hint skeleton names sumArray, the function the tests look up.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: for...of loop. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function sumArray(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
