/*
 * Builds a fixed Challenge attempt for box(message), which returns three lines: a border, the
 * message between bars, and the border again. Nothing is random. The test string derives every
 * expected box from the message length, so instructions, scaffold and tests are the same on every
 * attempt.
 */
using System;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

using SyleZa.Business.Domain.Lessons;

/// <summary>Build a string spanning multiple lines with "\n" or a template literal.</summary>
public sealed class Lesson30109_MultiLineStrings : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30109,
        Title: "Multi-line strings",
        Description: "Learn Multi-line strings with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30108 },
        Tags: new[] { "javascript", "beginner", "strings" },
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 109,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The worked example follows the test's rule. "hi" has length 2, so the border has 2 + 2 =
        // 4 dashes, giving "+----+\n| hi |\n+----+". The "\\n" escapes make the instruction show a
        // literal backslash-n.
        var instructions = new[]
        {
            $"Concept first: Multi-line strings is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `box(message)` that returns a 3-line string with the format:",
            "  `+---+\\n| MSG |\\n+---+` — except the line of dashes matches the message length plus two padding characters on each side.",
            "Each line is separated by a `\\n`. Use a template literal so the literal newlines are easy to write.",
            "Example: `box(\"hi\")` returns `\"+----+\\n| hi |\\n+----+\"`.",
        };
        string[] steps =
        [
            "Start with the idea: Multi-line strings. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ];
        // The scaffold body returns nothing, so box returns undefined and the first case, "hi",
        // fails.
        string scaffold = "function box(message) {\n    // Use the lesson concept first, then refine.\n}\n";
        // The test is a C# verbatim string, so doubled quotes become single quotes in the
        // JavaScript. The \n stays a backslash-n pair, which JavaScript then reads as a newline
        // escape. Each border has the message length plus two dashes, one for the space on each
        // side of the message. The one-character case "x" therefore gives "+---+\n| x |\n+---+".
        string testCode = @"function runTests() {
    if (typeof box !== ""function"") return [""FAIL:no function named box""];
    const cases = [""hi"", ""hello"", ""world!"", ""x""];
    for (const m of cases) {
        const dashes = ""-"".repeat(m.length + 2);
        const expected = ""+"" + dashes + ""+\n| "" + m + "" |\n+"" + dashes + ""+"";
        const got = box(m);
        if (got !== expected) return [""FAIL:box('"" + m + ""') expected '"" + expected + ""' but got '"" + got + ""'""];
    }
    return [""PASS:box renders a 3-line ascii box""];
}";
        // No using directive for System.Collections.Generic appears in this file, so the
        // dictionary type is written fully qualified; it is empty because nothing is drawn.
        return new BuiltAttempt(instructions, steps, scaffold, testCode, new System.Collections.Generic.Dictionary<string, object?>());
    }
}
