/*
 * Defines the positive lookahead challenge. The instructions and two hints steer the learner
 * toward a digit run that must be followed by px, and BuildRegexPlan fixes the test text, each
 * expected match with its start offset, and the required g flag. The hint spans and the plan's
 * offsets point at the same two places in the text, so the hints and the plan have to be edited
 * together.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41001_PositiveLookahead : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41001,
        Title: "Positive lookahead",
        Description: "Filter matches by required trailing context using positive lookahead.",
        Category: LessonCategory.RegexLookarounds,
        Difficulty: 4,
        Prerequisites: [41000],
        Tags: ["regex", "lookaround"],
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        45,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The second instruction describes `\d+(?=px)` in words without printing it, unlike the
    /// lookbehind lessons that give the full pattern.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: lookahead checks upcoming context without including it in the final match.",
            "Build a digit-run match, then assert `px` immediately after it; scan globally."
        };
    }

    /// <summary>
    /// Read as start and length, the spans (0,4) and (18,4) cover "12px" and "56px" with the px
    /// included, while the expected matches stop just before it.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Use lookahead when the context to the right is required for validation but should not be consumed.",
                flags: ["g"]),
            Hint(
                "`(?=px)` is a zero-width assertion — the `px` has to be there but it doesn't end up in the match.",
                [new HintHighlightSpan(0, 4), new HintHighlightSpan(18, 4)],
                flags: ["g"])
        };
    }

    /// <summary>
    /// With `\d+(?=px)` and g, "12" at 0 and "56" at 18 pass; "34" at 9 is followed by em and "78"
    /// at 27 by the end of the text, and backing off to a single digit still leaves no px after it,
    /// so neither matches.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "12px and 34em and 56px and 78",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("12", 0),
                new ExpectedRegexMatch("56", 18)
            ],
            RequiredFlags: "g",
            null,
            [
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range",
                "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close",
                "group-modifier", "backreference"
            ]);
    }
}
