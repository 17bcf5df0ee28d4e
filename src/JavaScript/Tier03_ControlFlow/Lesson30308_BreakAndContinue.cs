/*
 * Builds a fixed JavaScript challenge where the learner writes
 * firstNonNegativeUntilSentinel(numbers, sentinel), scanning with continue to skip negatives and
 * break to stop at the sentinel, together with the Node test script that grades it. The Random
 * argument is not read and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks><c>break</c> and <c>continue</c> inside a loop body.</remarks>
public sealed class Lesson30308_BreakAndContinue : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.BreakAndContinue,
        Title: "break and continue",
        Description: "Learn break and continue with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: [LessonId.DoWhileLoop],
        Tags: ["javascript", "beginner", "loops"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 308,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The result is null for a list with no match, or one whose first non-negative value comes
        // after the sentinel; the sentinel itself is never returned, even though 99 is
        // non-negative.
        var instructions = new[]
        {
            "Concept first: break and continue is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `firstNonNegativeUntilSentinel(numbers, sentinel)` that scans the array from the start.",
            "- Skip negative numbers (use `continue`).",
            "- Stop scanning as soon as you see `sentinel` (use `break`); do not consider it a candidate.",
            "- Return the first non-negative number you find before the sentinel; if none, return `null`.",
        };

        // The stub returns undefined, which !== 3, so it fails the first case.
        const string stub =
            "function firstNonNegativeUntilSentinel(numbers, sentinel) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Trace [-1, 99, 5] with sentinel 99: -1 is skipped, 99 triggers break, and 5 is never
        // reached, so null is expected. [-1, -2, 3, 4] skips two negatives and returns 3, and []
        // returns null without entering the loop. Because the comparison is !==, returning
        // undefined instead of null fails.
        const string tests = """
            function runTests() {
                if (typeof firstNonNegativeUntilSentinel !== "function") return ["FAIL:no function named firstNonNegativeUntilSentinel"];
                const cases = [
                    [[-1, -2, 3, 4], 99, 3],
                    [[-1, -2, -3], 99, null],
                    [[5, 10], 99, 5],
                    [[-1, 99, 5], 99, null],
                    [[], 99, null],
                ];
                for (const [arr, s, want] of cases) {
                    const got = firstNonNegativeUntilSentinel(arr, s);
                    if (got !== want) return ["FAIL:firstNonNegativeUntilSentinel(" + JSON.stringify(arr) + ", " + s + ") expected " + want + " but got " + got];
                }
                return ["PASS:firstNonNegativeUntilSentinel uses break + continue correctly"];
            }
            """;

        // The hint skeleton names the exact function the tests look up, so filling it in keeps the
        // name they check.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: break and continue. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function firstNonNegativeUntilSentinel(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
