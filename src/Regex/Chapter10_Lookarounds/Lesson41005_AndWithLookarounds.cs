/*
 * Defines a challenge where lookaheads stacked at a word start act as an AND: a word matches only
 * if it contains b, e and t. The two lookaheads consume nothing, so each one rescans the same word
 * from its start. The consuming `\w*t\w*` supplies the third condition, and `\b` at both ends
 * keeps the match to whole words.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41005_AndWithLookarounds : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41005,
        Title: "AND with lookarounds",
        Description: "Combine lookaheads to express multi-condition AND logic cleanly.",
        Category: LessonCategory.RegexLookarounds,
        Difficulty: 4,
        Prerequisites: [41004],
        Tags: ["regex", "lookaround", "and-condition"],
        EstimatedMinutes: 5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        49,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: stacked lookaheads can enforce multiple required traits simultaneously.",
            "Stack two lookaheads as an AND: `\\b(?=\\w*b)(?=\\w*e)\\w*t\\w*\\b`.",
            "Use the **g** flag."
        };
    }

    /// <summary>
    /// The first hint's spans (0,6), (11,3) and (20,4) cover "subtle", "bet" and "best", the words
    /// the plan expects; the second hint carries text only, with no spans or flags.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Each `(?=\\w*X)` says \"somewhere ahead in this word there must be an X\". Multiple of them stacked = AND.",
                [new HintHighlightSpan(0, 6), new HintHighlightSpan(11, 3), new HintHighlightSpan(20, 4)],
                flags: ["g"]),
            Hint(
                "`but` (no e), `bath` (no e), and `tea` (no b) are deliberately excluded — they fail one of the three lookaheads.")
        };
    }

    /// <summary>
    /// Offsets are subtle 0, but 7, bet 11, nope 15, best 20, bath 25 and tea 30. "nope" also lacks
    /// b, so only the three words holding all three letters are expected.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "subtle but bet nope best bath tea",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("subtle", 0),
                new ExpectedRegexMatch("bet", 11),
                new ExpectedRegexMatch("best", 20)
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
