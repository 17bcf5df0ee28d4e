/*
 * Builds a fixed JavaScript challenge where the learner writes temperatureLabel(degreesC) to sort
 * a reading into hot, cold or mild with if/else, and the Node test script that grades it. The
 * Random argument is not read, so every attempt is identical and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks>Introduces plain <c>if</c> / <c>else</c> branching on a temperature reading.</remarks>
public sealed class Lesson30300_IfElse : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.IfElse,
        Title: "if and else",
        Description: "Learn if and else with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 1,
        Prerequisites: [30207],
        Tags: ["javascript", "beginner", "control-flow"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 300,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Both thresholds are inclusive: 30 is hot and 10 is cold, and the tests check exactly
        // those boundaries.
        var instructions = new[]
        {
            "Concept first: if and else is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `temperatureLabel(degreesC)` that returns `\"hot\"` when the temperature is `>= 30`, `\"cold\"` when it's `<= 10`, and `\"mild\"` for everything in between.",
            "Use `if` and `else` (or `else if`) blocks. Always wrap the body in `{}` even if it's one statement — this avoids classic dangling-else bugs.",
        };

        // Calling the stub returns undefined, which fails the first case under !==.
        const string stub =
            "function temperatureLabel(degreesC) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Cases include the boundaries 30 and 10, so an answer written with > 30 or < 10 fails
        // there; 20 is the only input expected to reach mild, and -5 and 0 confirm that readings
        // at or below 10 stay cold. Checking stops at the first wrong label.
        const string tests = """
            function runTests() {
                if (typeof temperatureLabel !== "function") return ["FAIL:no function named temperatureLabel"];
                const cases = [[35, "hot"], [30, "hot"], [10, "cold"], [5, "cold"], [20, "mild"], [-5, "cold"], [0, "cold"]];
                for (const [t, want] of cases) {
                    const got = temperatureLabel(t);
                    if (got !== want) return ["FAIL:temperatureLabel(" + t + ") expected " + want + " but got " + got];
                }
                return ["PASS:temperatureLabel branches into the right bucket"];
            }
            """;

        // The skeleton hint names temperatureLabel itself, so filling it in keeps the name the
        // tests look up; the doubled backslash leaves a literal \n in the hint text rather than a
        // line break.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: if and else. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function temperatureLabel(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
