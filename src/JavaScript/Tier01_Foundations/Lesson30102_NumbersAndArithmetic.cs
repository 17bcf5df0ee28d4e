/*
 * Builds an arithmetic lesson where addAndDouble(a, b) must return (a + b) * 2. BuildAttempt draws
 * one random pair and shows it in the instructions with its precomputed answer. That pair is the
 * first of the grader's cases, followed by two fixed pairs. The pair and its result are stored in
 * the seed.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

public sealed class Lesson30102_NumbersAndArithmetic : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30102,
        Title: "Numbers and arithmetic",
        Description: "Learn Numbers and arithmetic with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30101 },
        Tags: new[] { "javascript", "beginner", "numbers" },
        EstimatedMinutes: 5,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 102,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Random.Next excludes its upper bound, so x falls in 10..49 and y in 2..9. Example: x =
        // 12 and y = 3 give (12 + 3) * 2 = 30 in both the instruction and the seed.
        var x = rng.Next(10, 50);
        var y = rng.Next(2, 10);

        var tutorial = new[]
        {
            "Concept first: Numbers and arithmetic is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `addAndDouble(a, b)` that returns `(a + b) * 2`.",
            "Use the standard arithmetic operators `+` and `*`.",
            $"For attempt: `addAndDouble({x}, {y})` must return `{(x + y) * 2}`.",
        };
        var web = new[]
        {
            "Start with the idea: Numbers and arithmetic. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        };

        var scaffold = """
function addAndDouble(a, b) {
    // Use the lesson concept first, then refine.
}

""";

        // x and y are ints, so they are inserted as bare numeric literals and need no escaping.
        // The grader recomputes each expected value in JavaScript: [3, 4] expects 14 and [-2, 5]
        // expects 6. Strict !== means a string result such as "30" fails.
        var runTests = $$"""
function runTests() {
    if (typeof addAndDouble !== "function") return ["FAIL:no function named addAndDouble"];
    const cases = [[{{x}}, {{y}}], [3, 4], [-2, 5]];
    for (const [x, y] of cases) {
        const expected = (x + y) * 2;
        const got = addAndDouble(x, y);
        if (got !== expected) return ["FAIL:addAndDouble(" + x + ", " + y + ") expected " + expected + " but got " + got];
    }
    return ["PASS:addAndDouble adds and doubles correctly"];
}
""";

        return new BuiltAttempt(
            Instructions: tutorial,
            Hints: web,
            CodeTemplate: scaffold,
            TestCode: runTests,
            Seed: new Dictionary<string, object>
            {
                ["a"] = x,
                ["b"] = y,
                ["result"] = (x + y) * 2,
            });
    }
}
