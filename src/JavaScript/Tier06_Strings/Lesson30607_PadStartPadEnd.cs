using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30607 — padStart / padEnd: fixed-width strings.
///
/// Right after trim (30606) — the way most people plan to use these two:
/// "I've got a value; now make its shown width consistent". Concrete: a
/// number like 7 should be rendered as "0007" so a column of 4-digit codes
/// lines up. That's what padStart is for.
///
///   - <c>s.padStart(width, ch)</c> — insert <c>ch</c> at the START until
///     <c>s.length</c> is at least <c>width</c>.
///   - <c>s.padEnd(width, ch)</c> — insert <c>ch</c> at the END until
///     <c>s.length</c> is at least <c>width</c>.
///
/// If <c>s.length &gt;= width</c>, both methods return <c>s</c> unchanged.
/// </summary>
public sealed class Lesson30607_PadStartPadEnd : LessonStrategyBase
{
    /// <summary>
    /// Difficulty is 2, and Prerequisites is 30606.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30607,
        Title: "padStart and padEnd",
        Description: "Learn padStart and padEnd with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: [30606],
        Tags: ["javascript", "strings", "padding"],
        EstimatedMinutes: 4,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        607,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused, so the attempt is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // n arrives as a number, and padStart is a String method. The number must be converted
        // first, as in String(n).padStart(width, "0").
        const string Canonical = @"function zeroPad(n, width) {
    // Use the lesson concept first, then refine.
}
";

        // 7 becomes "7", which pads to width 4 as "0007". 99999 is already 5 characters, wider
        // than 4, so padStart returns it unchanged and nothing is cut off. 0 becomes "0", which
        // pads to width 3 as "000". Every expected value is a string, so returning a number fails
        // the !== check.
        const string Hook = @"function runTests() {
    if (typeof zeroPad !== ""function"") return [""FAIL:no function named zeroPad""];
    if (zeroPad(7, 4) !== ""0007"") return [""FAIL:zeroPad(7, 4)""];
    if (zeroPad(123, 4) !== ""0123"") return [""FAIL:zeroPad(123, 4)""];
    if (zeroPad(99999, 4) !== ""99999"") return [""FAIL:already wider than width""];
    if (zeroPad(0, 3) !== ""000"") return [""FAIL:zeroPad(0, 3)""];
    return [""PASS:zeroPad uses padStart""];
}";

        // The examples in the instructions mirror the first three hook cases.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: padStart and padEnd is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `zeroPad(n, width)` that converts the number `n` to a string and pads it on the LEFT with `0` to be at least `width` characters.",
                "Examples: `zeroPad(7, 4)` is `\"0007\"`. `zeroPad(123, 4)` is `\"0123\"`. `zeroPad(99999, 4)` is `\"99999\"` (already wider than width).",
            },
            new[]
            {
                "Start with the idea: padStart and padEnd. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function zeroPad(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
