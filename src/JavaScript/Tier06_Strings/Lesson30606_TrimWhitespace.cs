using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30606 — trim, trimStart, trimEnd: stripping leading/trailing noise.
///
/// After split (pieces), the next everyday question is "what if my string
/// has spaces on the ends?" — the classic example is parsing a CSV row where
/// every value sits between random whitespace. JavaScript's answer is three
/// sibling methods:
///
///   - <c>s.trim()</c>      — strips leading AND trailing whitespace.
///   - <c>s.trimStart()</c> — strips leading whitespace only.
///   - <c>s.trimEnd()</c>   — strips trailing whitespace only.
///
/// "Whitespace" means spaces, tabs, newlines, anything the unicode standard
/// counts as whitespace. Inner whitespace is never touched by any of the
/// three.
///
/// In day-to-day code, this is the move before any comparison or storage
/// operation that depends on the surrounding text being clean:
///
///     const email = input.trim().toLowerCase();
/// </summary>
public sealed class Lesson30606_TrimWhitespace : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites is 30605, and 30607 requires this LessonId.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30606,
        Title: "trim, trimStart, trimEnd",
        Description: "Learn trim, trimStart, trimEnd with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 1,
        Prerequisites: [30605],
        Tags: ["javascript", "strings", "trim"],
        EstimatedMinutes: 3,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        606,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused, so the attempt is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub returns undefined, so the basic trim case fails first.
        const string Canonical = @"function cleanLine(line) {
    // Use the lesson concept first, then refine.
}
";

        // Inside the verbatim C# string, \t and \n are passed through as two characters each.
        // JavaScript then reads them as a tab and a newline escape. The test therefore checks that
        // trim removes those characters, not just spaces. "hi there" checks that the inner space
        // survives, which rules out replacing all spaces.
        const string Hook = @"function runTests() {
    if (typeof cleanLine !== ""function"") return [""FAIL:no function named cleanLine""];
    if (cleanLine(""  hi  "") !== ""hi"") return [""FAIL:basic trim""];
    if (cleanLine(""hi there"") !== ""hi there"") return [""FAIL:inner space preserved""];
    if (cleanLine(""\t\n  hi  \n"") !== ""hi"") return [""FAIL:trim handles tab and newline""];
    if (cleanLine("""") !== """") return [""FAIL:empty stays empty""];
    return [""PASS:cleanLine uses trim""];
}";

        // The examples in the instructions repeat the first two hook cases.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: trim, trimStart, trimEnd is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `cleanLine(line)` that returns `line` with whitespace stripped from BOTH ends.",
                "Use `String.prototype.trim`. Inner whitespace is unchanged.",
                "Examples: `cleanLine(\"  hi  \")` is `\"hi\"`; `cleanLine(\"hi there\")` is `\"hi there\"`.",
            },
            new[]
            {
                "Start with the idea: trim, trimStart, trimEnd. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function cleanLine(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
