/*
 * Builds a fixed lesson on && and !. The student writes inRange(n, low, high) as an inclusive
 * range check and outsideRange as its negation. Nothing is randomized, so every attempt gets the
 * same instructions, template and grader, and the seed is empty. The grader checks both functions
 * on every case, so outsideRange must stay the exact opposite of inRange.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

public sealed class Lesson30202_LogicalOperators : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30202,
        Title: "Logical operators (&& || !)",
        Description: "Learn Logical operators (&& || !) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 30201 },
        Tags: new[] { "javascript", "beginner", "logical" },
        EstimatedMinutes: 5,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 202,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "Concept first: Logical operators (&& || !) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `inRange(n, low, high)` that returns `true` when `n` is between `low` and `high` inclusive, and `false` otherwise.",
            "Use the `&&` operator. The whole expression should be a single `return ...;` line.",
            "Define `outsideRange(n, low, high)` that returns the negation using `!`.",
        };
        var web = new[]
        {
            "Start with the idea: Logical operators (&& || !). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function inRange(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        var scaffold = """
function inRange(n, low, high) {
    // Use the lesson concept first, then refine.
}

function outsideRange(n, low, high) {
    // Use the lesson concept first, then refine.
}

""";
        // A plain raw string with no interpolation, so its braces are literal JavaScript. Cases 10
        // with 1..10 and 1 with 1..10 sit on the bounds, so a solution using < or > instead of <=
        // and >= fails. Each case checks inRange first, then checks outsideRange against !want.
        // Strict !== means truthy non-boolean returns such as 1 fail.
        var runTests = """
function runTests() {
    if (typeof inRange !== "function") return ["FAIL:no function named inRange"];
    if (typeof outsideRange !== "function") return ["FAIL:no function named outsideRange"];
    const cases = [[5, 1, 10, true], [0, 1, 10, false], [10, 1, 10, true], [1, 1, 10, true], [-3, 0, 5, false]];
    for (const [n, lo, hi, want] of cases) {
        if (inRange(n, lo, hi) !== want) return ["FAIL:inRange(" + n + "," + lo + "," + hi + ") expected " + want];
        if (outsideRange(n, lo, hi) !== !want) return ["FAIL:outsideRange(" + n + "," + lo + "," + hi + ") expected " + (!want)];
    }
    return ["PASS:inRange and outsideRange compose && and !"];
}
""";
        // The positional arguments map to Instructions, Hints, CodeTemplate, TestCode and Seed,
        // the same order the named calls in the first lessons use.
        return new BuiltAttempt(tutorial, web, scaffold, runTests, new Dictionary<string, object>());
    }
}
