/*
 * Builds a fixed JavaScript challenge in which the learner writes letterGrade(score) as an else-if
 * chain over score bands, together with the Node test script that grades it. The Random argument
 * is not read and the values dictionary is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks>Chains <c>else if</c> for a letter-grade band lookup.</remarks>
public sealed class Lesson30301_ElseIfChain : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.ElseIfChain,
        Title: "else if chains",
        Description: "Learn else if chains with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 1,
        Prerequisites: [LessonId.IfElse],
        Tags: ["javascript", "beginner", "control-flow"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 301,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Each band gives only a lower bound, which is enough because an else-if chain checks from
        // the top and stops at the first true test: 95 passes >= 90 and never reaches the B test.
        // Testing >= 60 first would label 95 as D.
        var instructions = new[]
        {
            "Concept first: else if chains is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `letterGrade(score)` that returns:",
            "- `\"A\"` for `score >= 90`",
            "- `\"B\"` for `score >= 80`",
            "- `\"C\"` for `score >= 70`",
            "- `\"D\"` for `score >= 60`",
            "- `\"F\"` otherwise",
            "Scores can be `0` through `100` inclusive.",
        };

        const string stub =
            "function letterGrade(score) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Cases span both ends of the 0 to 100 range and include 89, one below the A cutoff, which
        // must fall through to B; 75, 62 and 55 land in C, D and F. The loop returns on the first
        // wrong letter.
        const string tests = """
            function runTests() {
                if (typeof letterGrade !== "function") return ["FAIL:no function named letterGrade"];
                const cases = [[100, "A"], [95, "A"], [89, "B"], [75, "C"], [62, "D"], [55, "F"], [0, "F"]];
                for (const [s, want] of cases) {
                    const got = letterGrade(s);
                    if (got !== want) return ["FAIL:letterGrade(" + s + ") expected " + want + " but got " + got];
                }
                return ["PASS:letterGrade returns the right letter for each band"];
            }
            """;

        // Returns the instruction lines, three hints, the stub and the tests; TutorialContent and
        // the last argument are null.
        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: else if chains. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function letterGrade(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
