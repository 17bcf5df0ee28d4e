/*
 * Defines a replace challenge that collapses runs of two or more spaces into one. The plan fixes
 * three space-run matches, the g flag and the normalised sentence as ExpectedReplacement; the
 * quantifier's lower bound of 2 keeps any lone space out of a match.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter09_Replace;

public sealed class Lesson40904_RemoveExtraSpaces : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: quantified literal-space patterns can target only extra spacing.",
            "Pattern: ` {2,}` (literal space, 2 or more). Replacement: a single space. Use the **g** flag.",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("Target only separator runs that are too long so already-correct single spaces stay unchanged.", flags: new[] { "g" }),
            Hint("`{2,}` reads as: at least two of the previous token.", new[] { new HintHighlightSpan(Start: 5, Length: 3), new HintHighlightSpan(Start: 13, Length: 2), new HintHighlightSpan(Start: 22, Length: 4) }, flags: new[] { "g" }),
        };

    /// <summary>
    /// Offsets: "hello" is 0 to 4, then three spaces from 5; "world" is 8 to 12, then two spaces
    /// from 13; "goodbye" is 15 to 21, then four spaces from 22. Replacing each run with one space
    /// removes 2 + 1 + 3 = 6 characters, turning 32 characters into the 26 of the
    /// ExpectedReplacement.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "hello   world  goodbye    friend",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "   ", Index: 5),
            new ExpectedRegexMatch(Value: "  ", Index: 13),
            new ExpectedRegexMatch(Value: "    ", Index: 22),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" },
        ExpectedReplacement: "hello world goodbye friend");

    /// <summary>
    /// Tags add "whitespace"; the prerequisite is 40903.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40904,
        Title: "Remove extra spaces",
        Description: "Normalize messy spacing by replacing repeated separators consistently.",
        Category: LessonCategory.RegexReplace,
        Difficulty: 3,
        Prerequisites: new[] { 40903 },
        Tags: new[] { "regex", "replace", "whitespace" },
        EstimatedMinutes: 3,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 42,
        Shape: LessonShape.ClassMembers);
}
