using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30602 — substring and slice: carving sub-strings out.
///
/// After length/indexing (30600) and case (30601), the third primitive a
/// learner needs is "give me a slice of the string". <c>s.slice(start, end)</c>
/// and <c>s.substring(start, end)</c> both extract a range, but they differ in
/// how they treat negative indices and reversed ranges:
///
///   - <c>slice</c> accepts negative indices as "from the end".
///   - <c>substring</c> clamps negatives to 0 and swaps reversed ranges.
/// </summary>
public sealed class Lesson30602_SubstringAndSlice : LessonStrategyBase
{
    /// <summary>
    /// Difficulty is 2 here, while the neighbouring lessons 30601 and 30603 use 1. Prerequisites is
    /// 30601.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30602,
        Title: "substring and slice",
        Description: "Learn substring and slice with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: [30601],
        Tags: ["javascript", "strings"],
        EstimatedMinutes: 5,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        602,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused, so the attempt is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub returns undefined, so the "hello" case fails first.
        const string Canonical = @"function lastTwo(s) {
    // Use the lesson concept first, then refine.
}
";

        // slice(-2) already covers the short inputs with no branch. "a".slice(-2) is "a" and
        // "".slice(-2) is "", because the start clamps to 0. substring(-2) would treat -2 as 0 and
        // return the whole string, so "hello" would fail. "JavaScript" has length 10, so slice(-2)
        // starts at index 8 and gives "pt".
        const string Hook = @"function runTests() {
    if (typeof lastTwo !== ""function"") return [""FAIL:no function named lastTwo""];
    if (lastTwo(""hello"") !== ""lo"") return [""FAIL:'hello' expected 'lo'""];
    if (lastTwo(""ab"") !== ""ab"") return [""FAIL:'ab' expected 'ab'""];
    if (lastTwo(""a"") !== ""a"") return [""FAIL:'a' expected 'a'""];
    if (lastTwo("""") !== """") return [""FAIL:'' expected ''""];
    if (lastTwo(""JavaScript"") !== ""pt"") return [""FAIL:'JavaScript' expected 'pt'""];
    return [""PASS:lastTwo uses slice(-2)""];
}";

        // The third instruction, returning the whole string when it is shorter than 2, is a
        // description of what slice(-2) does. It does not ask for an extra branch.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: substring and slice is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `lastTwo(s)` that returns the LAST two characters of `s` using `s.slice(-2)`.",
                "If the string is shorter than 2 characters, just return the whole string.",
                "Note: `slice` accepts negative indices (counted from the end); `substring` does not."
            },
            new[]
            {
                "Start with the idea: substring and slice. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function lastTwo(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
