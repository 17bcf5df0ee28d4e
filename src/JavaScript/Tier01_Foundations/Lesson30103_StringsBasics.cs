/*
 * Builds a string-joining lesson where joinNames(first, last) must return the two arguments
 * separated by one space. BuildAttempt picks two words and shows the expected joined string in the
 * instructions. The JavaScript grader tests that same pair plus a fixed Ada/Lovelace pair. The two
 * picked words are kept in the seed.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

public sealed class Lesson30103_StringsBasics : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30103,
        Title: "Strings: basics",
        Description: "Learn Strings: basics with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30102 },
        Tags: new[] { "javascript", "beginner", "strings" },
        EstimatedMinutes: 5,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 103,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var first = Pick(rng, CommonPersonNames);
        // last comes from the greeting list used by the greeting lesson. The local expected string
        // is only used in the instruction text.
        var last = Pick(rng, CommonGreetings);
        var expected = first + " " + last;

        var tutorial = new[]
        {
            "Concept first: Strings: basics is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `joinNames(first, last)` that returns the two names joined by a single space.",
            "Use string concatenation (`+`) for this lesson — template literals come in a later lesson.",
            $"For attempt: `joinNames(\"{first}\", \"{last}\")` must return `\"{expected}\"`.",
        };
        var web = new[]
        {
            "Start with the idea: Strings: basics. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        };

        var scaffold = """
function joinNames(first, last) {
    // Use the lesson concept first, then refine.
}

""";

        // The grader builds each expected value in JavaScript from the pair, so the C# expected
        // string is never embedded. Both picked words pass through JavaScriptLessonHelpers.Js
        // before being placed inside quotes. Example: Ada and Lovelace must give "Ada Lovelace",
        // and a result with two spaces or none fails the strict comparison.
        var runTests = $$"""
function runTests() {
    if (typeof joinNames !== "function") return ["FAIL:no function named joinNames"];
    const cases = [
        ["{{JavaScriptLessonHelpers.Js(first)}}", "{{JavaScriptLessonHelpers.Js(last)}}"],
        ["Ada", "Lovelace"],
    ];
    for (const [a, b] of cases) {
        const expected = a + " " + b;
        const got = joinNames(a, b);
        if (got !== expected) return ["FAIL:joinNames(" + a + ", " + b + ") expected '" + expected + "' but got '" + got + "'"];
    }
    return ["PASS:joinNames returns first + space + last"];
}
""";

        return new BuiltAttempt(
            Instructions: tutorial,
            Hints: web,
            CodeTemplate: scaffold,
            TestCode: runTests,
            Seed: new Dictionary<string, object> { ["first"] = first, ["last"] = last });
    }
}
