/*
 * Supplies one Node-graded JavaScript challenge on the strategy pattern, listed after the factory
 * lesson 31502. The learner writes `discountStrategies`, an object of price functions, and
 * `applyDiscount`, which looks a strategy up by name. Unknown names return the price unchanged.
 * The test script runs all three named strategies and one unknown name against a price of 100, and
 * returns a single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier15_Patterns;


public sealed class Lesson31503_Strategy : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 2 and five minutes, in the Patterns category like its neighbours.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31503,
        Title: "Strategy pattern (interchangeable algorithms)",
        Description: "Learn Strategy pattern (interchangeable algorithms) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Patterns,
        Difficulty: 2,
        Prerequisites: new List<int> { 31502 },
        Tags: new List<string> { "javascript", "patterns", "strategy" },
        EstimatedMinutes: 5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1503,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Expected results for price 100: none gives 100, tenPercent gives 90, flatFive gives 95, and
    /// unknown gives 100. Only tenPercent is compared with a 0.0001 tolerance, so a floating-point
    /// result such as 100 * 0.9 can pass. The others use strict equality. The first check uses
    /// `typeof ... !== "object"`, so a function in place of `discountStrategies` fails.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Strategy pattern (interchangeable algorithms) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define an object `discountStrategies` with three properties: `none`, `tenPercent`, `flatFive` — each a function `price => discounted`.",
            "Define `applyDiscount(strategyName, price)` that looks up the strategy on the object and applies it. If the name is unknown, return `price` unchanged."
        ],
        Hints: [
        "Start with the idea: Strategy pattern (interchangeable algorithms). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function applyDiscount(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode: @"function runTests() {
    if (typeof discountStrategies !== ""object"") return [""FAIL:discountStrategies missing""];
    if (typeof applyDiscount !== ""function"") return [""FAIL:applyDiscount missing""];
    if (applyDiscount(""none"", 100) !== 100) return [""FAIL:none""];
    if (Math.abs(applyDiscount(""tenPercent"", 100) - 90) > 0.0001) return [""FAIL:tenPercent""];
    if (applyDiscount(""flatFive"", 100) !== 95) return [""FAIL:flatFive""];
    if (applyDiscount(""unknown"", 100) !== 100) return [""FAIL:unknown should leave alone""];
    return [""PASS:strategy dispatch works""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
