/*
 * Builds a fixed JavaScript challenge where the learner writes randomGuess(target, generator),
 * calling generator in a do...while loop and counting calls until one returns target, plus the
 * Node test script that grades it. The tests pass scripted generators, so each case has one known
 * count. The C# Random argument is not read and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks><c>do...while</c> ensures one guaranteed iteration.</remarks>
public sealed class Lesson30307_DoWhileLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.DoWhileLoop,
        Title: "do...while loop",
        Description: "Learn do...while loop with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: [LessonId.WhileLoop],
        Tags: ["javascript", "beginner", "loops"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 307,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The count includes the successful call, so a first-call hit gives 1, not 0; do...while
        // fits because a value must be fetched before it can be compared.
        var instructions = new[]
        {
            "Concept first: do...while loop is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `randomGuess(target, generator)` that calls the `generator` function (which returns a number) until it returns `target`, then returns the **count** of attempts (including the successful one).",
            "Use a `do...while` loop — the body must run at least once, even if the very first call hits the target.",
            "Examples: if the generator returns `3, 5, 7, target`, the count is `4`. If it returns `target` on the first call, the count is `1`.",
        };

        const string stub =
            "function randomGuess(target, generator) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // makeGen resets the shared counter i to 0 and returns a closure reading values[i++], so
        // each case must build its generator just before calling randomGuess, as the loop does.
        // Every values list ends with the target 7, so a correct loop stops inside the list and
        // the expected count is the 1-based position of 7: [3, 5, 7] yields 3, then 5, then 7, for
        // a count of 3.
        const string tests = """
            function runTests() {
                if (typeof randomGuess !== "function") return ["FAIL:no function named randomGuess"];
                let i;
                function makeGen(values) { i = 0; return () => values[i++]; }
                const cases = [[7, [7], 1], [7, [3, 5, 7], 3], [7, [1, 2, 3, 4, 5, 6, 7], 7]];
                for (const [t, vals, want] of cases) {
                    const got = randomGuess(t, makeGen(vals));
                    if (got !== want) return ["FAIL:randomGuess(" + t + ", values=" + JSON.stringify(vals) + ") expected " + want + " but got " + got];
                }
                return ["PASS:randomGuess counts attempts via do...while"];
            }
            """;

        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: do...while loop. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function randomGuess(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
