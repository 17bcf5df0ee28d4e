/*
 * Defines a replace challenge that appends the text before the match to the end of the input using
 * `` $` ``. The pattern matches from the first comma to the end, so one replacement rebuilds the
 * whole tail plus the leading field.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter09_Replace;

public sealed class Lesson40905_BeforeAfterMatch : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: `` $` `` and `$&` expose context before and inside a match during replacement.",
            "Match from the first `,` to the end with `,.+`, then use a replacement that uses `` $` `` (everything before the match).",
            "No **g** flag needed — there's only one match.",
        };

    /// <summary>
    /// Spans(4, 13) highlights the single match ",42,nice,3.14"; the second hint gives the
    /// replacement `` $&amp;,$` `` without spans.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("`$&` is the whole match; `` $` `` is everything that came BEFORE the match.", Spans(4, 13)),
            Hint("Replacement: `` $&,$` `` reads as: keep the match, add a comma, then append the leading field."),
        };

    /// <summary>
    /// Trace: the match starts at index 4 and runs to the end of the 17-character text; `$&amp;`
    /// restores ",42,nice,3.14", a comma follows, and `` $` `` is "fork", so "fork" plus that
    /// output gives "fork,42,nice,3.14,fork". RequiredFlags is null since the pattern matches only
    /// once.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "fork,42,nice,3.14",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: ",42,nice,3.14", Index: 4),
        },
        null,
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" },
        ExpectedReplacement: "fork,42,nice,3.14,fork");

    /// <summary>
    /// The prerequisite is 40904, and LessonNumber 43 ends this chapter's sequence.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40905,
        Title: "Before & after the match",
        Description: "Use before/after replacement tokens to rearrange fields without extra captures.",
        Category: LessonCategory.RegexReplace,
        Difficulty: 3,
        Prerequisites: new[] { 40904 },
        Tags: new[] { "regex", "replace", "before-after" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 43,
        Shape: LessonShape.ClassMembers);
}
