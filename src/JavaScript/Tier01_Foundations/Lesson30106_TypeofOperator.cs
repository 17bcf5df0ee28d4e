/*
 * Builds a Challenge attempt for kindOf(value), whose correct answer is simply typeof value. The
 * test list covers every type name the instructions mention, including the null and array cases
 * where typeof reports "object". Nothing is random, so attempts are identical and the dictionary
 * is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

using SyleZa.Business.Domain.Lessons;

/// <summary>The typeof operator.</summary>
public sealed class Lesson30106_TypeofOperator : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30106,
        Title: "The typeof operator",
        Description: "Learn The typeof operator with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30105 },
        Tags: new[] { "javascript", "beginner", "typeof" },
        EstimatedMinutes: 5,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 106,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The last instruction tells learners not to special-case null. This matches the test,
        // where [null, "object"] expects exactly what typeof null yields.
        var instructions = new[]
        {
            $"Concept first: The typeof operator is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `kindOf(value)` that returns the JavaScript type name as a string: `\"number\"`, `\"string\"`, `\"boolean\"`, `\"undefined\"`, `\"object\"` (for null and arrays), or `\"function\"`.",
            "Use the `typeof` operator. For most cases the answer is just `typeof value`.",
            "Quirk to remember: `typeof null === \"object\"` (a famous historical bug that's now part of the spec). The default `typeof` already returns the right strings; you don't need to special-case anything for this lesson.",
        };
        string[] steps =
        [
            "Start with the idea: The typeof operator. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ];
        // As given, the scaffold's kindOf returns undefined, so the first case, 42 expecting
        // "number", fails.
        string scaffold = "function kindOf(value) {\n    // Use the lesson concept first, then refine.\n}\n";
        // Eight cases are checked in order, and the first mismatch returns a single FAIL line. For
        // the function case, JSON.stringify yields undefined, so its failure message shows
        // "kindOf(undefined)". The doubled braces in {{}} and function(){{}} become {} and
        // function(){} in the JavaScript. The typeof guard returns a FAIL line rather than letting
        // a call to an absent kindOf throw.
        string testCode = $"function runTests() {{\n    if (typeof kindOf !== \"function\") return [\"FAIL:no function named kindOf\"];\n    const cases = [\n        [42, \"number\"], [\"hello\", \"string\"], [true, \"boolean\"], [undefined, \"undefined\"],\n        [null, \"object\"], [[], \"object\"], [{{}}, \"object\"], [function(){{}}, \"function\"],\n    ];\n    for (const [v, want] of cases) {{\n        const got = kindOf(v);\n        if (got !== want) return [\"FAIL:kindOf(\" + JSON.stringify(v) + \") expected '\" + want + \"' but got '\" + got + \"'\"];\n    }}\n    return [\"PASS:kindOf returns typeof value for every input\"];\n}}";
        return new BuiltAttempt(instructions, steps, scaffold, testCode, new Dictionary<string, object?>());
    }
}
