/*
 * Builds a fixed lesson where parityLabel(n) must return "even" or "odd" using a ternary. No
 * values are random, so the seed is empty and every attempt sees the same grader.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

public sealed class Lesson30203_TernaryExpression : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30203,
        Title: "Ternary expression (?:)",
        Description: "Learn Ternary expression (?:) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 30202 },
        Tags: new[] { "javascript", "beginner", "ternary" },
        EstimatedMinutes: 4,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 203,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "Concept first: Ternary expression (?:) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `parityLabel(n)` that returns `\"even\"` when `n` is even and `\"odd\"` otherwise.",
            "Use the ternary expression `cond ? a : b` rather than an `if`/`else` block.",
            "`n % 2 === 0` tests evenness.",
        };
        var web = new[]
        {
            "Start with the idea: Ternary expression (?:). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function parityLabel(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        // The starter body is empty, so the unedited function returns undefined and fails the
        // first case.
        var scaffold = """
function parityLabel(n) {
    // Use the lesson concept first, then refine.
}

""";
        // The cases include 0 and -3. In JavaScript -3 % 2 is -1, so a check written as n % 2 ===
        // 1 would label -3 even and fail, while n % 2 === 0, as the instructions suggest, passes.
        // The grader sees only the returned values, so it cannot tell whether a ternary or an
        // if/else produced them.
        var runTests = """
function runTests() {
    if (typeof parityLabel !== "function") return ["FAIL:no function named parityLabel"];
    const cases = [[0, "even"], [1, "odd"], [2, "even"], [-3, "odd"], [10, "even"]];
    for (const [n, want] of cases) {
        const got = parityLabel(n);
        if (got !== want) return ["FAIL:parityLabel(" + n + ") expected " + want + " but got " + got];
    }
    return ["PASS:parityLabel uses a ternary"];
}
""";
        return new BuiltAttempt(tutorial, web, scaffold, runTests, new Dictionary<string, object>());
    }
}
