/*
 * Defines a replace challenge that puts a literal dollar sign before each number, teaching that
 * `$$` emits `$` in a replacement string. The plan fixes two numeric matches, the g flag and the
 * expected text with both amounts prefixed.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter09_Replace;

public sealed class Lesson40903_LiteralDollar : RegexLessonStrategyBase
{
    /// <summary>
    /// `$$$&amp;` is read left to right as `$$` then `$&amp;`: for the match "25" it outputs "$"
    /// followed by "25".
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: replacement syntax reserves `$`, so literal dollars require escaping.",
            "Replacement: `$$$&` — `$$` is a literal `$`, `$&` is the match.",
            "Use the **g** flag.",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("In replacements, `$` starts a token, so outputting a literal currency symbol requires an escaped-dollar form first.", flags: new[] { "g" }),
            Hint("If you wrote just `$$&` you'd get a literal `$&` for every match — `$$` first, then `$&`.", new[] { new HintHighlightSpan(Start: 7, Length: 2), new HintHighlightSpan(Start: 14, Length: 3) }, flags: new[] { "g" }),
        };

    /// <summary>
    /// "Total: " is seven characters, so "25" starts at 7; " and " spans 9 to 13, so "100" starts
    /// at 14. Each match gains one character in the expected output.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "Total: 25 and 100 items",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "25", Index: 7),
            new ExpectedRegexMatch(Value: "100", Index: 14),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" },
        ExpectedReplacement: "Total: $25 and $100 items");

    /// <summary>
    /// The Title itself contains backticks and `$`; the prerequisite is 40902.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40903,
        Title: "Literal `$` with `$$`",
        Description: "Learn literal-dollar escaping so currency-style replacements stay correct.",
        Category: LessonCategory.RegexReplace,
        Difficulty: 3,
        Prerequisites: new[] { 40902 },
        Tags: new[] { "regex", "replace" },
        EstimatedMinutes: 3,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 41,
        Shape: LessonShape.ClassMembers);
}
