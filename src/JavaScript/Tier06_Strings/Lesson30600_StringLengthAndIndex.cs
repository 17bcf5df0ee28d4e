using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30600 — String length and indexing: the simplest string facts.
///
/// Every JS string carries two things a learner needs to internalize before
/// any string method: a <c>.length</c> property and bracket indexing
/// (<c>s[0]</c>, <c>s[s.length - 1]</c>). The macro idea is that strings are
/// just indexed sequences — once that clicks, every other string method is a
/// shortcut on top of indexing.
/// </summary>
public sealed class Lesson30600_StringLengthAndIndex : LessonStrategyBase
{
    /// <summary>
    /// Category is Strings and Prerequisites is 30508, so this is the entry point of the string
    /// tier. Lesson 30601 depends on this LessonId.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30600,
        Title: "String length and indexing",
        Description: "Learn String length and indexing with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 1,
        Prerequisites: [30508],
        Tags: ["javascript", "strings"],
        EstimatedMinutes: 4,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        600,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused, so the attempt is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub returns undefined, which fails the first check, bookend("") !== "".
        const string Canonical = @"function bookend(s) {
    // Use the lesson concept first, then refine.
}
";

        // The length edge cases guard against the naive s[0] + s[s.length - 1]. For "a" that gives
        // "aa", not "a", and for "" it does not give "". A solution therefore has to branch on
        // s.length before indexing. "hello" gives "h" + "o" = "ho".
        const string Hook = @"function runTests() {
    if (typeof bookend !== ""function"") return [""FAIL:no function named bookend""];
    if (bookend("""") !== """") return [""FAIL:empty input expected ''""];
    if (bookend(""a"") !== ""a"") return [""FAIL:'a' expected 'a'""];
    if (bookend(""hello"") !== ""ho"") return [""FAIL:'hello' expected 'ho'""];
    if (bookend(""X"") !== ""X"") return [""FAIL:'X' expected 'X'""];
    return [""PASS:bookend uses indexing and length""];
}";

        // The fourth instruction states the empty and one-character rules that the hook enforces.
        // Keep the two in sync.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: String length and indexing is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `bookend(s)` that returns a string containing just the first and last character of `s`.",
                "Use `s.length` and bracket indexing.",
                "If `s` is empty, return `\"\"`. If `s` has one character, return that character (so `bookend(\"a\")` is `\"a\"`)."
            },
            new[]
            {
                "Start with the idea: String length and indexing. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function bookend(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null);
    }
}
