/*
 * Defines a challenge that matches an HTML-like element only when its closing tag repeats the
 * opening tag name captured in group 1. The plan fixes a sentence with a bold and an italic
 * element, the two full-element matches with their tag names as group 1, and the g flag.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter08_Backreferences;

public sealed class Lesson40803_BalancedTags : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: capture the opening tag name and reuse it to validate the closing tag.",
            "Capture the tag name and reuse it inside `</...>` with `\\1`. Use lazy `+?` for the contents.",
            "Use the **g** flag.",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("Treat this as a paired-structure problem: capture the opening identifier, then require the closer to echo it.", flags: new[] { "g" }),
            Hint("Keep opening and closing tag scaffolding literal, and reuse group 1 inside the closing tag.", new[] { new HintHighlightSpan(Start: 0, Length: 11), new HintHighlightSpan(Start: 16, Length: 13) }, flags: new[] { "g" }),
        };

    /// <summary>
    /// Offsets: "&lt;b&gt;bold&lt;/b&gt;" is 3 + 4 + 4 = 11 characters from 0, " and " fills 11
    /// through 15, and "&lt;i&gt;italic&lt;/i&gt;" is 3 + 6 + 4 = 13 characters from 16; "
    /// together" contains no tag, so nothing there is expected.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "<b>bold</b> and <i>italic</i> together",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "<b>bold</b>", Index: 0, Groups: new[] { "b" }),
            new ExpectedRegexMatch(Value: "<i>italic</i>", Index: 16, Groups: new[] { "i" }),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" });

    /// <summary>
    /// Difficulty 4, one step above the other backreference challenges.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40803,
        Title: "Balanced HTML tags",
        Description: "Enforce matching open/close tag names with a capture and backreference.",
        Category: LessonCategory.RegexBackreferences,
        Difficulty: 4,
        Prerequisites: new[] { 40802 },
        Tags: new[] { "regex", "backreference", "html" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 37,
        Shape: LessonShape.ClassMembers);
}
