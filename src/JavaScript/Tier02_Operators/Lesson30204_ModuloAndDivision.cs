/*
 * Builds a fixed lesson where divmod(a, b) must return a two-element array [quotient, remainder],
 * with the quotient truncated toward zero. Nothing is random, so the seed is empty and every
 * attempt gets the same grader.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

public sealed class Lesson30204_ModuloAndDivision : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30204,
        Title: "Modulo and integer division",
        Description: "Learn Modulo and integer division with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 30203 },
        Tags: new[] { "javascript", "beginner", "operators", "modulo" },
        EstimatedMinutes: 4,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 204,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The three examples in the instructions match the first three grader cases.
        var tutorial = new[]
        {
            "Concept first: Modulo and integer division is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `divmod(a, b)` that returns an array `[quotient, remainder]` where the quotient is the integer part and the remainder is `a % b`.",
            "JavaScript division `/` always returns a float. Use `Math.trunc(a / b)` to drop the fractional part for the quotient.",
            "Examples: `divmod(7, 2)` returns `[3, 1]`. `divmod(10, 3)` returns `[3, 1]`. `divmod(-7, 2)` returns `[-3, -1]`.",
        };
        var web = new[]
        {
            "Start with the idea: Modulo and integer division. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function divmod(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        var scaffold = """
function divmod(a, b) {
    // Use the lesson concept first, then refine.
}

""";
        // The case -7, 2 separates truncation from flooring. -7 / 2 is -3.5, Math.trunc gives -3
        // where Math.floor would give -4, and -7 % 2 is -1, so the expected pair is [-3, -1]. The
        // case [0, 5] expects [0, 0]. Anything that is not an array of exactly two elements fails,
        // and each element is compared with !==. The message prints the result through
        // JSON.stringify so array contents are shown.
        var runTests = """
function runTests() {
    if (typeof divmod !== "function") return ["FAIL:no function named divmod"];
    const cases = [[7, 2, [3, 1]], [10, 3, [3, 1]], [-7, 2, [-3, -1]], [0, 5, [0, 0]]];
    for (const [a, b, want] of cases) {
        const got = divmod(a, b);
        if (!Array.isArray(got) || got.length !== 2 || got[0] !== want[0] || got[1] !== want[1]) {
            return ["FAIL:divmod(" + a + ", " + b + ") expected [" + want.join(",") + "] but got " + JSON.stringify(got)];
        }
    }
    return ["PASS:divmod returns [quotient, remainder]"];
}
""";
        return new BuiltAttempt(tutorial, web, scaffold, runTests, new Dictionary<string, object>());
    }
}
