/*
 * Builds a Challenge attempt for intro(name, age), which returns a fixed greeting sentence.
 * BuildAttempt picks a name from CommonPersonNames and an age, shows them in the example
 * instruction, and puts them into the first test case. The test builds each expected string by
 * concatenation, so a template literal and + both pass.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

using SyleZa.Business.Domain.Lessons;

/// <summary>A peek at template literals — full lesson comes in Tier 6.</summary>
public sealed class Lesson30108_TemplateLiterals : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30108,
        Title: "A peek at template literals",
        Description: "Learn A peek at template literals with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30107 },
        Tags: new[] { "javascript", "beginner", "strings", "templates" },
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 108,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The drawn name appears raw inside a JavaScript string literal in the instruction. In the
        // test case it first passes through JavaScriptLessonHelpers.Js. The dictionary keeps the
        // raw value.
        string name = Pick(rng, CommonPersonNames);
        // Next(18, 65) yields 18 to 64. The age is inserted as a bare number in both the
        // instruction and the test, so 30 gives "You are 30 years old.".
        int age = rng.Next(18, 65);
        // The third instruction writes ` `` ` to show a backtick inside markdown code. The
        // instructions are the only place template-literal syntax is named, since the test accepts
        // either approach.
        var instructions = new[]
        {
            $"Concept first: A peek at template literals is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `intro(name, age)` that returns the string `\"Hello, NAME! You are AGE years old.\"` (substituting the arguments for the all-caps placeholders).",
            "JavaScript has two clean ways to build that string: **string concatenation with `+`** (which you've seen) and **template literals**, a new syntax that uses backticks (` `` `) and `${...}` placeholders.",
            "Either approach is fine for this lesson — the grader only checks the returned string. Tier 6 has a dedicated template-literals lesson; this one is a preview.",
            $"For attempt: `intro(\"{name}\", {age})` must return `\"Hello, {name}! You are {age} years old.\"`.",
        };
        string[] steps =
        [
            "Start with the idea: A peek at template literals. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ];
        string scaffold = "function intro(name, age) {\n    // Use the lesson concept first, then refine.\n}\n";
        // Three cases run: the drawn name and age, then the fixed pairs Ada 36 and Linus 21, so a
        // greeting hard-coded for the example fails. Expected strings are built in JavaScript with
        // +; for example, Ada and 36 give "Hello, Ada! You are 36 years old.". The first mismatch
        // returns one FAIL line.
        string testCode = $"function runTests() {{\n    if (typeof intro !== \"function\") return [\"FAIL:no function named intro\"];\n    const cases = [\n        [\"{JavaScriptLessonHelpers.Js(name)}\", {age}],\n        [\"Ada\", 36],\n        [\"Linus\", 21],\n    ];\n    for (const [n, a] of cases) {{\n        const expected = \"Hello, \" + n + \"! You are \" + a + \" years old.\";\n        const got = intro(n, a);\n        if (got !== expected) return [\"FAIL:intro(\" + n + \", \" + a + \") expected '\" + expected + \"' but got '\" + got + \"'\"];\n    }}\n    return [\"PASS:intro returns the expected greeting (concat or template literal both work)\"];\n}}";
        // The dictionary records the drawn name and age under "name" and "age".
        return new BuiltAttempt(instructions, steps, scaffold, testCode, new Dictionary<string, object?> { ["name"] = name, ["age"] = age });
    }
}
