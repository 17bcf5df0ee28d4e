/*
 * Defines the negative lookbehind challenge, the mirror of the previous lesson: a number matches
 * only when no dollar sign comes directly before it. The instructions give the pattern, the hints
 * highlight the two accepted digits, and the plan fixes the test text, their offsets and the g
 * flag.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41004_NegativeLookbehind : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41004,
        Title: "Negative lookbehind",
        Description: "Use negative lookbehind to skip values tied to a forbidden prefix.",
        Category: LessonCategory.RegexLookarounds,
        Difficulty: 4,
        Prerequisites: [41003],
        Tags: ["regex", "lookaround"],
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        48,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: negative lookbehind blocks matches when a disallowed prefix is directly behind.",
            "Use `(?<!\\$)\\d+` with the **g** flag."
        };
    }

    /// <summary>
    /// Each span is one character long because each accepted value, at 11 and 27, is a single
    /// digit.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Negative lookbehind works like a prefix gate: a number is valid only when a forbidden prefix is absent directly before it.",
                flags: ["g"]),
            Hint(
                "`(?<!X)` is a negative lookbehind — match here only when X is NOT just before.",
                [new HintHighlightSpan(11, 1), new HintHighlightSpan(27, 1)],
                flags: ["g"])
        };
    }

    /// <summary>
    /// Every value in the test text is one digit, so `(?&lt;!\$)\d+` rejects "5" and "7" and keeps
    /// "9" and "8". A longer value after a dollar sign, such as "$25", would also give a match
    /// starting at its second digit, because that digit has "2" rather than $ behind it.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "Cost $5 or 9 free or $7 or 8 ok",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("9", 11),
                new ExpectedRegexMatch("8", 27)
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
