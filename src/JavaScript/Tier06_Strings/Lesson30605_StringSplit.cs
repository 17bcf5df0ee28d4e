/*
 * Sets up lesson 30605 as a lesson strategy that supplies fixed metadata and builds one
 * Node-graded challenge, in which the learner counts words by splitting a string on spaces.
 * BuildAttempt puts a starter stub, a test hook, instruction strings and hint strings into a
 * single BuiltAttempt. The hook runs five fixed inputs against wordCount and returns the first
 * failure message or a pass.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30605 — split: turning one string into many pieces.
///
/// After walking through indexOf/includes (find one occurrence) and
/// replace/replaceAll (swap one piece), the next primitive is breaking a
/// string apart at every occurrence of a delimiter:
///
///     "the quick brown fox".split(" ")  // ["the","quick","brown","fox"]
///
/// <c>split</c> never throws; <c>split(" ")</c> on a string with no spaces
/// returns a single-element array containing the whole string.
/// </summary>
public sealed class Lesson30605_StringSplit : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites lists 30604, which chains this lesson after the replace/replaceAll lesson. The
    /// Id matches the class-name prefix.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30605,
        Title: "split a string into words",
        Description: "Learn split a string into words with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 1,
        Prerequisites: [30604],
        Tags: ["javascript", "strings", "split"],
        EstimatedMinutes: 4,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        605,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The instructions and hints go in as two positional arrays, with the instructions first.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The empty stub returns undefined. Since undefined !== 0, an unedited submission fails on
        // the first count check, "empty expected 0".
        const string Canonical = @"function wordCount(sentence) {
    // Use the lesson concept first, then refine.
}
";

        // The empty-input case comes first because "".split(" ") yields [""], whose length is 1. A
        // bare split-and-count therefore returns 1 and fails here. Trace for the other inputs: "a
        // b c d e" splits into 5 pieces and "one two" into 2. Only single-space-separated inputs
        // are tested, so repeated or edge spaces are never graded.
        const string Hook = @"function runTests() {
    if (typeof wordCount !== ""function"") return [""FAIL:no function named wordCount""];
    if (wordCount("""") !== 0) return [""FAIL:empty expected 0""];
    if (wordCount(""hello"") !== 1) return [""FAIL:single word""];
    if (wordCount(""the quick brown fox"") !== 4) return [""FAIL:four words""];
    if (wordCount(""a b c d e"") !== 5) return [""FAIL:five short words""];
    if (wordCount(""one two"") !== 2) return [""FAIL:two words""];
    return [""PASS:wordCount splits on single spaces""];
}";

        // The third and fourth instructions state the normalized-input rule and the
        // empty-returns-0 rule that the hook enforces.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: split a string into words is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `wordCount(sentence)` that returns the number of words in the sentence.",
                "For this lesson the inputs are *normalized* — words are separated by exactly one space and there's no leading or trailing whitespace.",
                "`wordCount(\"\")` (empty input) returns `0`. Otherwise: split on `\" \"` (a single space) and count the pieces.",
            },
            new[]
            {
                "Start with the idea: split a string into words. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function wordCount(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
