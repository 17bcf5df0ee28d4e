/*
 * Sets up lesson 30601 as a lesson strategy: fixed metadata plus one challenge in which the
 * learner writes a case-insensitive string comparison that is graded under Node. BuildAttempt
 * returns a BuiltAttempt that bundles three things: a JavaScript starter stub, a JavaScript test
 * hook and two lists of guidance text. The hook calls the learner's caseInsensitiveEquals on a
 * fixed series of inputs. It reports either the first check that fails or a single pass message.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30601 — Case conversion: toUpperCase and toLowerCase.
///
/// JavaScript strings aren't tied to a letter case — `"abc"` and `"ABC"` are
/// two entirely different strings. The standard way to normalize for
/// case-insensitive comparison is to lower-case (or upper-case) both sides
/// before comparing with <c>===</c>.
/// </summary>
public sealed class Lesson30601_CaseConversion : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites lists 30600, so this lesson is placed after the length-and-indexing lesson.
    /// The null and 601 positional arguments are passed as they stand.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30601,
        Title: "toUpperCase and toLowerCase",
        Description: "Learn toUpperCase and toLowerCase with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 1,
        Prerequisites: [30600],
        Tags: ["javascript", "strings", "case"],
        EstimatedMinutes: 4,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        601,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The first string array holds the instructions and the second holds the hints. Their order in
    /// the constructor call decides which list is which.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub's body is empty, so calling it returns undefined. Because the hook compares
        // with !== true, an unedited stub fails at "Hello vs HELLO", not at the name check.
        const string Canonical = @"function caseInsensitiveEquals(a, b) {
    // Use the lesson concept first, then refine.
}
";

        // The checks run top to bottom, and the hook returns at the first failure. Strict !== true
        // and !== false mean a truthy value such as 1 fails. Worked case: "AbCdE" and "aBcDe" both
        // lower to "abcde", so the expected result is true.
        const string Hook = @"function runTests() {
    if (typeof caseInsensitiveEquals !== ""function"") return [""FAIL:no function named caseInsensitiveEquals""];
    if (caseInsensitiveEquals(""Hello"", ""HELLO"") !== true) return [""FAIL:Hello vs HELLO""];
    if (caseInsensitiveEquals(""hi"", ""hello"") !== false) return [""FAIL:hi vs hello""];
    if (caseInsensitiveEquals("""", """") !== true) return [""FAIL:empty equals empty""];
    if (caseInsensitiveEquals(""AbCdE"", ""aBcDe"") !== true) return [""FAIL:mixed case""];
    return [""PASS:caseInsensitiveEquals folds case before compare""];
}";

        return new BuiltAttempt(
            new[]
            {
                "Concept first: toUpperCase and toLowerCase is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `caseInsensitiveEquals(a, b)` that returns `true` when `a` and `b` are equal ignoring case.",
                "Lower-case both sides and compare with `===`.",
                "Examples: `caseInsensitiveEquals(\"Hello\", \"HELLO\")` is `true`; `caseInsensitiveEquals(\"hi\", \"hello\")` is `false`.",
            },
            new[]
            {
                "Start with the idea: toUpperCase and toLowerCase. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function caseInsensitiveEquals(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
