using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30603 — indexOf and includes (on strings): searching for a single
/// sub-string.
///
/// After slice/substring (30602), the next question learners ask is
/// "does this string HAVE this piece in it?" That is the search lesson:
///
///   - <c>s.indexOf(piece)</c> returns the FIRST index of <c>piece</c> inside
///     <c>s</c>, or <c>-1</c> if not found.
///   - <c>s.includes(piece)</c> returns <c>true</c>/<c>false</c> directly —
///     a convenience wrapper around <c>indexOf</c> that doesn't need a
///     <c>-1</c> check.
///
/// In day-to-day code this is the everyday filter pattern:
///
///     if (text.includes("error")) { reportFailure(text); }
/// </summary>
public sealed class Lesson30603_IndexOfAndIncludesString : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites is 30602, and 30604 requires this LessonId.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30603,
        Title: "indexOf and includes (on strings)",
        Description: "Learn indexOf and includes (on strings) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 1,
        Prerequisites: [30602],
        Tags: ["javascript", "strings", "search"],
        EstimatedMinutes: 4,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        603,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused, so the attempt is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub takes both parameters but returns undefined. That fails the first case, which
        // expects true.
        const string Canonical = @"function mentionsAny(text, words) {
    // Use the lesson concept first, then refine.
}
";

        // The second word list, ["xyz", "world"], only passes if the solution keeps scanning after
        // a miss. Returning the first word's result gives false. An empty text contains no
        // non-empty word, so it must return false. An empty word list must also return false,
        // which is what [].some(...) gives. A loop that returns true by default would fail that
        // case.
        const string Hook = @"function runTests() {
    if (typeof mentionsAny !== ""function"") return [""FAIL:no function named mentionsAny""];
    if (mentionsAny(""the quick brown fox"", [""fox""]) !== true) return [""FAIL:expected true""];
    if (mentionsAny(""hello"", [""world""]) !== false) return [""FAIL:expected false""];
    if (mentionsAny(""hello world"", [""xyz"", ""world""]) !== true) return [""FAIL:should match second word""];
    if (mentionsAny("""", [""anything""]) !== false) return [""FAIL:empty text""];
    if (mentionsAny(""anything"", []) !== false) return [""FAIL:empty word list""];
    return [""PASS:mentionsAny scans the words""];
}";

        // The instructions specify a case-sensitive match, and the hook contains no mixed-case
        // case, so case folding is neither tested nor required.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: indexOf and includes (on strings) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `mentionsAny(text, words)` that returns `true` when `text` contains ANY of the `words` as a substring (case-sensitive).",
                "Use `text.includes(word)` for each candidate.",
                "Examples: `mentionsAny(\"the quick brown fox\", [\"fox\"])` is `true`; `mentionsAny(\"hello\", [\"world\"])` is `false`.",
            },
            new[]
            {
                "Start with the idea: indexOf and includes (on strings). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function mentionsAny(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
