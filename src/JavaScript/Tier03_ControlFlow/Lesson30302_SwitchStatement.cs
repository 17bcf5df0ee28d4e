/*
 * Builds a fixed JavaScript challenge where the learner writes dayKind(day) with a switch that
 * sorts day abbreviations into weekday, weekend or unknown, and the Node test script that grades
 * it. The Random argument is not read and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks>Switch with stacked cases and an explicit default.</remarks>
public sealed class Lesson30302_SwitchStatement : LessonStrategyBase
{
    /// <summary>
    /// Difficulty is 2 here, one above the if/else and else-if lessons.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.SwitchStatement,
        Title: "switch statements",
        Description: "Learn switch statements with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: [LessonId.ElseIfChain],
        Tags: ["javascript", "beginner", "switch"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 302,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // A JavaScript switch compares with ===, so only the exact strings "Mon" to "Sun" match a
        // case. Returning inside each case leaves the function at once, which is why no break is
        // needed; stacked labels such as case "Sat": case "Sun": share one return.
        var instructions = new[]
        {
            "Concept first: switch statements is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `dayKind(day)` where `day` is a string like `\"Mon\"` through `\"Sun\"`.",
            "Return `\"weekday\"` for Mon-Fri, `\"weekend\"` for Sat and Sun, and `\"unknown\"` for anything else.",
            "Use a `switch` statement with stacked `case` labels and a `default` clause.",
            "Inside each branch, **use `return`** to hand the answer back. (`break` would also exit the switch but you'd still need a separate `return` afterwards.)",
        };

        const string stub =
            "function dayKind(day) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // "FunDay" and the empty string match no label, so both must reach default and give
        // "unknown"; the failure message wraps the day in single quotes so an empty day still
        // shows as ''.
        const string tests = """
            function runTests() {
                if (typeof dayKind !== "function") return ["FAIL:no function named dayKind"];
                const cases = [["Mon", "weekday"], ["Fri", "weekday"], ["Sat", "weekend"], ["Sun", "weekend"], ["FunDay", "unknown"], ["", "unknown"]];
                for (const [d, want] of cases) {
                    const got = dayKind(d);
                    if (got !== want) return ["FAIL:dayKind('" + d + "') expected " + want + " but got " + got];
                }
                return ["PASS:dayKind switches on the day name"];
            }
            """;

        // Hints and the stub are returned with no per-attempt values.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: switch statements. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function dayKind(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
