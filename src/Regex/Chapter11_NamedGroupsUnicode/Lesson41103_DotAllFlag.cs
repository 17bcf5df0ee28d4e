/*
 * Defines the dotall challenge. A START to END span crosses a newline, so the single expected
 * match can only be found when the s flag lets the dot match line breaks. The instructions and
 * both hints name that flag, and the plan requires it.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter11_NamedGroupsUnicode;

public sealed class Lesson41103_DotAllFlag : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41103,
        Title: "DotAll with /s",
        Description: "Use dotall mode to match across newline boundaries safely.",
        Category: LessonCategory.RegexAdvancedFlags,
        Difficulty: 3,
        Prerequisites: [41102],
        Tags: ["regex", "flags", "dotall"],
        EstimatedMinutes: 3,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        54,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: the dot normally skips newlines unless dotall mode is enabled.",
            "Use `START.+END` with the **s** flag so `.` matches the newline too."
        };
    }

    /// <summary>
    /// `Spans(7, 32)` covers the same text as the expected match. Seven characters of "before "
    /// come first, and "START first line" (16), the newline (1) and "second line END" (15) add up
    /// to 32.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "When a match should cross line breaks, first check whether your wildcard needs dotall mode.",
                flags: ["s"]),
            Hint(
                "Without /s, `.` skips newlines — your match stops at the line break.",
                Spans(7, 32),
                flags: ["s"])
        };
    }

    /// <summary>
    /// Without s, `.+` stops at the newline and the first line holds no END, so `START.+END` finds
    /// nothing. With s, the greedy `.+` runs to the end of the text and backs off to the only END.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "before START first line\nsecond line END after",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("START first line\nsecond line END", 7)
            ],
            RequiredFlags: "s",
            null,
            [
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range",
                "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close",
                "group-modifier", "backreference"
            ]);
    }
}
