/*
 * Builds a Challenge attempt that asks the learner to write isAdult(age), returning whether age >=
 * 18. BuildAttempt draws one random age and uses it both in the instruction text and as an extra
 * test case. It also records that age in the attempt's dictionary. The JavaScript runTests string
 * it produces returns a single PASS: or FAIL: line.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

using SyleZa.Business.Domain.Lessons;

/// <summary>The Boolean type — <c>true</c> and <c>false</c>.</summary>
public sealed class Lesson30104_BooleanValues : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30104,
        Title: "Boolean values",
        Description: "Learn Boolean values with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30103 },
        Tags: new[] { "javascript", "beginner", "boolean" },
        EstimatedMinutes: 5,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 104,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Random.Next excludes its upper bound, so threshold falls between 10 and 99. The same
        // expression, threshold >= 18, decides the expected answer in both the instruction and the
        // test. For example, 12 expects false and 42 expects true.
        int threshold = rng.Next(10, 100);
        var instructions = new[]
        {
            $"Concept first: Boolean values is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `isAdult(age)` that returns `true` if `age >= 18`, otherwise `false`.",
            "The body should be a single line: `return <comparison>;` — the comparison itself yields a boolean.",
            $"For attempt: `isAdult({threshold})` must return `{(threshold >= 18 ? "true" : "false")}`.",
        };
        // These steps are passed as the hints; the skeleton writes "\\n" so the hint text shows a
        // literal backslash-n rather than a line break.
        string[] steps =
        [
            "Start with the idea: Boolean values. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ];
        // The scaffold defines isAdult with an empty body, so as given it returns undefined and
        // fails the strict !== check on the first case.
        string scaffold = "function isAdult(age) {\n    // Use the lesson concept first, then refine.\n}\n";
        // Doubled braces produce literal braces in the interpolated string. The fixed cases 17,
        // 18, 21 and 0 pin the boundary at 18. The loop returns on the first mismatch, so at most
        // one FAIL line is reported, and a missing function short-circuits before any call is
        // made.
        string testCode = $"function runTests() {{\n    if (typeof isAdult !== \"function\") return [\"FAIL:no function named isAdult\"];\n    const cases = [[17, false], [18, true], [21, true], [{threshold}, {(threshold >= 18 ? "true" : "false")}], [0, false]];\n    for (const [age, want] of cases) {{\n        const got = isAdult(age);\n        if (got !== want) return [\"FAIL:isAdult(\" + age + \") expected \" + want + \" but got \" + got];\n    }}\n    return [\"PASS:isAdult returns the boolean of age >= 18\"];\n}}";
        // The dictionary keeps the drawn threshold under the key "threshold".
        return new BuiltAttempt(instructions, steps, scaffold, testCode, new Dictionary<string, object?> { ["threshold"] = threshold });
    }
}
