/*
 * Builds the first console-output lesson. BuildAttempt picks one place name and produces
 * instructions that name it, generic hints, a one-line starter comment and a JavaScript grader
 * that expects exactly that greeting. The chosen place is also stored in the seed under "target".
 * The grader reads printed lines from globalThis.__sylezaCaptured, so console.log output must be
 * collected there before runTests is called.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

public sealed class Lesson30100_HelloWorld : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30100,
        Title: "Hello, JavaScript",
        Description: "Learn Hello, JavaScript with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Output,
        Difficulty: 1,
        Prerequisites: new[] { 30010 },
        Tags: new[] { "javascript", "beginner", "console.log" },
        EstimatedMinutes: 4,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 100,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The same t feeds the instruction text, the grader's expected string and the seed, so all
        // three agree within one attempt.
        var t = Pick(rng, CommonPlaces);
        var tutorial = new[]
        {
            "Concept first: Hello, JavaScript is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Print the message `Hello, " + t + "` to the console.",
            "Use `console.log(...)` — the harness reads its output to grade your work.",
            "There is no expected trailing punctuation; print exactly the words shown above.",
        };
        var web = new[]
        {
            "Start with the idea: Hello, JavaScript. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        };
        // An ordinary C# string, so \n becomes a real newline and the template ends with a line
        // break after the comment.
        var scaffold = "// Print \"Hello, <Place>\" using console.log\n";
        // With $$, only {{...}} interpolates, so the JavaScript braces stay literal. Only the last
        // captured line is compared, so earlier prints do not fail the attempt. An empty or absent
        // capture list returns FAIL before any comparison.
        var runTests = $$"""
function runTests() {
    const expected = "Hello, {{EscapeJs(t)}}";
    const captured = globalThis.__sylezaCaptured || [];
    if (captured.length === 0) {
        return ["FAIL:nothing was printed via console.log"];
    }
    const actual = captured[captured.length - 1];
    if (actual !== expected) {
        return ["FAIL:expected '" + expected + "' but got '" + actual + "'"];
    }
    return ["PASS:console.log printed the expected greeting"];
}
""";

        return new BuiltAttempt(
            Instructions: tutorial,
            Hints: web,
            CodeTemplate: scaffold,
            TestCode: runTests,
            Seed: new Dictionary<string, object> { ["target"] = t });
    }

    /// <summary>
    /// Makes s fit inside a double-quoted JavaScript literal. Backslashes are doubled first; doing
    /// that later would also double the backslashes added for quotes. Example: say "hi" becomes say
    /// \"hi\", and C:\x becomes C:\\x.
    /// </summary>
    private static string EscapeJs(string s) =>
        s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r");
}
