/*
 * Builds a regex challenge where one lowercase pattern must match cat in four different casings.
 * The plan fixes the four expected matches and requires both g and i. The hints carry a hard-coded
 * highlight offset that relies on the plan's text.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter01_Literals;

public sealed class Lesson40103_CaseInsensitive : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: the `i` flag ignores letter case while matching.",
            "Use the **i** flag (case-insensitive, meaning letter case does not matter) together with **g** (global, meaning find every match)."
        };
    }

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        // Spans(4, 3) is written by hand rather than computed from a text constant. It marks the
        // lowercase cat at offset 4 of the plan's text, so editing that text means updating this
        // span too.
        return new[]
        {
            Hint("Without the /i flag, `cat` only matches lowercase. /i loosens that.",
                Spans(4, 3), new[] { "i" }),
            Hint("Use one lowercase literal word pattern, then combine **g** and **i** (either order works).",
                null, new[] { "g", "i" })
        };
    }

    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        // Each word is three letters followed by one space, so the matches start at offsets 0, 4,
        // 8 and 12, as the expected list states.
        const string text = "Cat cat CAT cAt";
        return new RegexLessonPlan(
            TestText: text,
            ExpectedMatches: new[]
            {
                new ExpectedRegexMatch("Cat", 0),
                new ExpectedRegexMatch("cat", 4),
                new ExpectedRegexMatch("CAT", 8),
                new ExpectedRegexMatch("cAt", 12)
            },
            RequiredFlags: "gi",
            ForbiddenFlags: null,
            IntroducedTokens: new[] { "literal" });
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        40103,
        "Case-insensitive matching with /i",
        "Practice case-insensitive matching so one pattern handles upper and lower case text.",
        LessonCategory.RegexLiterals,
        1,
        new[] { 40102 },
        new[] { "regex", "literals", "flags", "case-insensitive" },
        3,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        4,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
