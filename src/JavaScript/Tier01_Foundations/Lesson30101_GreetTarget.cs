/*
 * Builds a lesson where greetTarget(name) must return "<greeting>, <name>!". BuildAttempt picks a
 * greeting and a name and derives a second name that always differs from the first. It bakes both
 * name-and-result pairs into a JavaScript grader, so the student must combine the greeting with
 * the argument rather than return a fixed string. All derived strings go into the seed alongside
 * the instructions, hints and empty function template.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

public sealed class Lesson30101_GreetTarget : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30101,
        Title: "Greet a target",
        Description: "Learn Greet a target with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Output,
        Difficulty: 1,
        Prerequisites: new[] { 30100 },
        Tags: new[] { "javascript", "beginner", "functions", "strings" },
        EstimatedMinutes: 6,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 101,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var greeting = Pick(rng, CommonGreetings);
        var name = Pick(rng, CommonPersonNames);
        // Keeps the second test name different from the first: if name is Ada the other is Linus,
        // otherwise it is Ada. A greetTarget that ignores its argument and returns expected then
        // fails the second case.
        var other = name == "Ada" ? "Linus" : "Ada";
        // Example: if greeting were Hi and name Sam, other is Ada, expected is "Hi, Sam!" and
        // altExpected is "Hi, Ada!".
        var expected = $"{greeting}, {name}!";
        var altExpected = $"{greeting}, {other}!";

        var tutorial = new[]
        {
            "Concept first: Greet a target is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function named `greetTarget` that takes one parameter `name`.",
            $"For attempt: when `name === \"{name}\"` it must return the string `\"{expected}\"`.",
            "In general, return `\"" + greeting + ", \"` followed by the name and a `!`.",
        };
        var web = new[]
        {
            "Start with the idea: Greet a target. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        };

        var scaffold = """
function greetTarget(name) {
    // Use the lesson concept first, then refine.
}
""";

        // Every embedded value passes through EscapeJs before it lands inside a JavaScript string
        // literal. The grader stops at the first mismatch. If the student's function throws, the
        // grader returns an ERROR: result instead of letting runTests crash. A wrong value returns
        // FAIL:.
        var runTests = $$"""
function runTests() {
    if (typeof greetTarget !== "function") {
        return ["FAIL:no function named greetTarget was defined"];
    }
    const cases = [
        ["{{EscapeJs(name)}}", "{{EscapeJs(expected)}}"],
        ["{{EscapeJs(other)}}", "{{EscapeJs(altExpected)}}"],
    ];
    for (const [arg, want] of cases) {
        let got;
        try {
            got = greetTarget(arg);
        } catch (ex) {
            return ["ERROR:calling greetTarget('" + arg + "') failed: " + (ex && ex.message ? ex.message : String(ex))];
        }
        if (got !== want) {
            return ["FAIL:greetTarget('" + arg + "') expected '" + want + "' but got '" + String(got) + "'"];
        }
    }
    return ["PASS:greetTarget combines the fixed greeting with the name argument"];
}
""";

        return new BuiltAttempt(
            Instructions: tutorial,
            Hints: web,
            CodeTemplate: scaffold,
            TestCode: runTests,
            Seed: new Dictionary<string, object>
            {
                ["greeting"] = greeting,
                ["name"] = name,
                ["altName"] = other,
                ["expected"] = expected,
                ["altExpected"] = altExpected,
            });
    }

    /// <summary>
    /// Uses the same escape order as the first lesson: backslash first, then quote, newline and
    /// carriage return, so added backslashes are not doubled again.
    /// </summary>
    private static string EscapeJs(string s) =>
        s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r");
}
