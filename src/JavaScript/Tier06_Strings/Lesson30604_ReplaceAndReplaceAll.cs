using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30604 — replace and replaceAll: substituting one piece of text for
/// another.
///
/// After indexOf/includes (find ONE occurrence), the next primitive is
/// substituting. JavaScript has TWO methods that differ in coverage:
///
///   - <c>s.replace(needle, replacement)</c> — replaces the FIRST match only.
///   - <c>s.replaceAll(needle, replacement)</c> — replaces EVERY match.
///
/// If you pass a string needle in either, it's literal — no regex involved.
/// Pass a regex if you want pattern behavior.
/// </summary>
public sealed class Lesson30604_ReplaceAndReplaceAll : LessonStrategyBase
{
    /// <summary>
    /// Difficulty is 2, and Prerequisites is 30603.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30604,
        Title: "replace and replaceAll",
        Description: "Learn replace and replaceAll with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: [30603],
        Tags: ["javascript", "strings", "replace"],
        EstimatedMinutes: 4,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        604,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused, so the attempt is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub returns undefined, so the double-redact case fails first.
        const string Canonical = @"function redactAll(text, secret) {
    // Use the lesson concept first, then refine.
}
";

        // The empty-secret case is why the instructions ask for an early return. replaceAll with
        // an empty needle matches between every character, so the text would not come back
        // unchanged. "aaa" with "a" checks that each one-character match becomes one "*", giving
        // "***". The replacement must be "*".repeat(secret.length), so "1234" becomes "****".
        const string Hook = @"function runTests() {
    if (typeof redactAll !== ""function"") return [""FAIL:no function named redactAll""];
    if (redactAll(""hi 1234 and 1234"", ""1234"") !== ""hi **** and ****"") return [""FAIL:expected double redact""];
    if (redactAll(""nothing here"", ""1234"") !== ""nothing here"") return [""FAIL:no occurrence should leave text alone""];
    if (redactAll(""anything"", """") !== ""anything"") return [""FAIL:empty secret""];
    if (redactAll(""aaa"", ""a"") !== ""***"") return [""FAIL:single-char secret""];
    return [""PASS:redactAll uses replaceAll""];
}";

        // The example sentence in the instructions differs from the hook's first case, which is
        // "hi 1234 and 1234". The grading only uses the hook's strings.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: replace and replaceAll is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `redactAll(text, secret)` that returns `text` with EVERY occurrence of `secret` replaced by a string of `*` characters of the same length.",
                "Use `text.replaceAll(secret, ...)`. If `secret` is empty, return `text` unchanged.",
                "Example: `redactAll(\"my pin is 1234 and 1234\", \"1234\")` returns `\"my pin is **** and ****\"`.",
            },
            new[]
            {
                "Start with the idea: replace and replaceAll. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function redactAll(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
