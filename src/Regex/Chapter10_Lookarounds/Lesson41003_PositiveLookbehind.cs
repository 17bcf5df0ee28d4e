/*
 * Defines the positive lookbehind challenge: a number counts only when a literal dollar sign sits
 * directly before it, and the sign stays out of the match. The instructions print the full
 * pattern, the hints mark each dollar-plus-number, and the plan lists the two numbers with their
 * offsets and the g flag.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41003_PositiveLookbehind : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41003,
        Title: "Positive lookbehind",
        Description: "Require left-side context with positive lookbehind while matching only the value.",
        Category: LessonCategory.RegexLookarounds,
        Difficulty: 4,
        Prerequisites: [41002],
        Tags: ["regex", "lookaround"],
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        47,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Left unescaped, $ is the end-of-input anchor, so `(?&lt;=$)\d+` would need the end of the
    /// text before a digit and would find nothing here.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: lookbehind checks what comes before the match start.",
            "Use a positive lookbehind: `(?<=\\$)\\d+`. Note the dollar must be escaped because it's also an anchor.",
            "Use the **g** flag."
        };
    }

    /// <summary>
    /// Spans (8,3) and (27,4) cover "$25" and "$100", including the dollar sign that the expected
    /// matches leave out.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Positive lookbehind is useful when the left context is required but should stay outside the captured result.",
                flags: ["g"]),
            Hint(
                "Lookbehinds use `(?<=...)`. The `$` here is a literal dollar sign, so write `\\$`.",
                [new HintHighlightSpan(8, 3), new HintHighlightSpan(27, 4)],
                flags: ["g"])
        };
    }

    /// <summary>
    /// The bare "25" at 15 follows a space and is not expected; the expected matches start one past
    /// each dollar sign, at 9 and 28.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "Cost is $25 or 25 cents or $100",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("25", 9),
                new ExpectedRegexMatch("100", 28)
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
