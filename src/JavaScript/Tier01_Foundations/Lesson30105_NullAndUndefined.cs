/*
 * Builds a Challenge attempt for describe(value), which must tell null, undefined and every other
 * value apart. No random values are drawn, so every attempt has the same instructions, scaffold
 * and six test cases. The dictionary passed to BuiltAttempt is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

using SyleZa.Business.Domain.Lessons;

/// <summary>null vs undefined.</summary>
public sealed class Lesson30105_NullAndUndefined : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30105,
        Title: "null and undefined",
        Description: "Learn null and undefined with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30104 },
        Tags: new[] { "javascript", "beginner", "null" },
        EstimatedMinutes: 5,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 105,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The instruction asks for ===. A loose value == null check matches both null and
        // undefined, so it could not return two different strings.
        var instructions = new[]
        {
            $"Concept first: null and undefined is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `describe(value)` that returns the string `\"empty\"` when the value is `null`, `\"missing\"` when the value is `undefined`, and `\"present\"` otherwise.",
            "Use `===` for the comparisons (strict equality) so `null` and `undefined` stay distinct.",
            "`undefined` means \"never set\"; `null` means \"deliberately empty.\"",
        };
        string[] steps =
        [
            "Start with the idea: null and undefined. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ];
        // The scaffold body returns nothing, so describe returns undefined and the first case,
        // null expecting "empty", fails.
        string scaffold = "function describe(value) {\n    // Use the lesson concept first, then refine.\n}\n";
        // The cases 0, "" and false are falsy yet expect "present", so a truthiness test such as
        // !value fails; only explicit checks for null and undefined pass. Failure messages use
        // JSON.stringify, which turns null into "null"; for undefined it returns undefined, which
        // shows as "undefined" after concatenation. The object case is written {{a: 1}} because
        // doubled braces are literal in the interpolated string.
        string testCode = $"function runTests() {{\n    if (typeof describe !== \"function\") return [\"FAIL:no function named describe\"];\n    const cases = [\n        [null, \"empty\"],\n        [undefined, \"missing\"],\n        [0, \"present\"],\n        [\"\", \"present\"],\n        [false, \"present\"],\n        [{{a: 1}}, \"present\"],\n    ];\n    for (const [v, want] of cases) {{\n        const got = describe(v);\n        if (got !== want) return [\"FAIL:describe(\" + JSON.stringify(v) + \") expected '\" + want + \"' but got '\" + got + \"'\"];\n    }}\n    return [\"PASS:describe distinguishes null, undefined, and present values\"];\n}}";
        // Nothing is randomised, so the dictionary is empty.
        return new BuiltAttempt(instructions, steps, scaffold, testCode, new Dictionary<string, object?>());
    }
}
