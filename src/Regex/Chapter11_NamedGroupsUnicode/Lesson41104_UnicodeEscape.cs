using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter11_NamedGroupsUnicode;

public sealed class Lesson41104_UnicodeEscape : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41104,
        Title: "Unicode escape",
        Description: "Use Unicode escapes to match symbols by code point explicitly.",
        Category: LessonCategory.RegexAdvancedFlags,
        Difficulty: 3,
        Prerequisites: [41103],
        Tags: ["regex", "unicode"],
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        55,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: Unicode escapes let you target exact characters independent of keyboard layout.",
            "Use the unicode escape `\\u00A9` and the **g** flag."
        };
    }

    /// <summary>
    /// Spans (0,1) and (15,1) have the same positions and length as the two expected matches.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Unicode escapes are ideal when you need to match a specific symbol regardless of keyboard or locale.",
                flags: ["g"]),
            Hint(
                "`\\u00A9` is the four-hex-digit form of code point 0xA9.",
                [new HintHighlightSpan(0, 1), new HintHighlightSpan(15, 1)],
                flags: ["g"])
        };
    }

    /// <summary>
    /// The token list here repeats the chapter 10 entries and adds "unicode-escape" at the end.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        // Offsets count UTF-16 code units; the symbol is a single unit, so "©2026 SyleZa - " is
        // 15 characters, placing the second symbol at 15.
        return new RegexLessonPlan(
            TestText: "©2026 SyleZa - © all rights reserved",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("©", 0),
                new ExpectedRegexMatch("©", 15)
            ],
            RequiredFlags: "g",
            null,
            [
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range",
                "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close",
                "group-modifier", "backreference", "unicode-escape"
            ]);
    }
}
