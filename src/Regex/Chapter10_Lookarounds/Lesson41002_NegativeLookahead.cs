/*
 * Defines the negative lookahead challenge, the counterpart of the lesson before: a digit run is
 * kept only when px does not follow it. The instructions, two hints and the plan all describe one
 * pattern, and the hint spans mark the same two runs that the plan expects.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41002_NegativeLookahead : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41002,
        Title: "Negative lookahead",
        Description: "Exclude matches based on what follows using negative lookahead.",
        Category: LessonCategory.RegexLookarounds,
        Difficulty: 4,
        Prerequisites: [41001],
        Tags: ["regex", "lookaround"],
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        46,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The trailing `\b` is what makes this work: without it, `\d+(?!px)` on "12px" backtracks to
    /// "1", which is followed by "2" rather than px, and so returns a stray one-digit match.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: negative lookahead rejects a match when forbidden trailing text appears.",
            "Use a negative lookahead `(?!px)` and a word boundary `\\b` at the end so partial digit runs don't sneak in.",
            "Use the **g** flag."
        };
    }

    /// <summary>
    /// Spans (5,2) and (13,2) cover "34" and "78", exactly the two expected matches.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Guard the end of each digit run first, then apply a negative condition to the immediate trailing context.",
                flags: ["g"]),
            Hint(
                "Use a digit-run core with an end boundary, then reject runs when `px` follows immediately.",
                [new HintHighlightSpan(5, 2), new HintHighlightSpan(13, 2)],
                flags: ["g"])
        };
    }

    /// <summary>
    /// Offsets: "12px" fills 0 to 3, "34" starts at 5, "56px" at 8 and "78" at 13, and only the
    /// runs not followed by px are expected.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "12px 34 56px 78",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("34", 5),
                new ExpectedRegexMatch("78", 13)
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
