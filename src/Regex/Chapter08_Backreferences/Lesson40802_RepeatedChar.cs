/*
 * Defines a challenge that finds doubled characters with a one-character capture followed by `\1`.
 * The plan fixes the test text, three expected two-character matches with the captured character
 * as group 1, and the g flag, and the second hint's spans point at the same three offsets.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter08_Backreferences;

public sealed class Lesson40802_RepeatedChar : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: capture once, then require the exact same character immediately after.",
            "Use a single-character capture and `\\1`.",
            "Use the **g** flag.",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("For doubled-character checks, keep the first token broad, then rely on the backreference to force exact repetition.", flags: new[] { "g" }),
            Hint("`(.)\\1` reads as: capture any character, then match the same character again.", new[] { new HintHighlightSpan(Start: 1, Length: 2), new HintHighlightSpan(Start: 14, Length: 2), new HintHighlightSpan(Start: 20, Length: 2) }, flags: new[] { "g" }),
        };

    /// <summary>
    /// With `(.)\1` the dot also matches spaces, but the test text has no doubled space, so only
    /// letters pair up: o at 1 and 2, t at 14 and 15, o at 20 and 21. Changing the text means
    /// recomputing every Index and group value here.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "look at the letter foo bar",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "oo", Index: 1, Groups: new[] { "o" }),
            new ExpectedRegexMatch(Value: "tt", Index: 14, Groups: new[] { "t" }),
            new ExpectedRegexMatch(Value: "oo", Index: 20, Groups: new[] { "o" }),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" });

    /// <summary>
    /// Prerequisite 40801 keeps this after the duplicate-word lesson; EstimatedMinutes is 3, one
    /// less than its neighbours.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40802,
        Title: "Repeated character",
        Description: "Use a tiny capture/backreference pair to spot doubled characters.",
        Category: LessonCategory.RegexBackreferences,
        Difficulty: 3,
        Prerequisites: new[] { 40801 },
        Tags: new[] { "regex", "backreference" },
        EstimatedMinutes: 3,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 36,
        Shape: LessonShape.ClassMembers);
}
