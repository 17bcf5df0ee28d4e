using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter11_NamedGroupsUnicode;

/// <summary>
/// Unicode escape challenge: the target holds the symbol twice, once at the start and once
/// mid-sentence, so a global scan has to find both.
/// </summary>
public sealed class Lesson41104_UnicodeEscape : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        lessonId: 41104,
        title: "Unicode escape",
        shortDescription: "Use Unicode escapes to match symbols by code point explicitly.",
        category: LessonCategory.RegexAdvancedFlags,
        difficulty: 3,
        prerequisites: [41103],
        tags: ["regex", "unicode"],
        estimatedMinutes: 4,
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

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "Unicode escapes are ideal when you need to match a specific symbol regardless of keyboard or locale.",
                extraFlags: ["g"]),
            Hint(
                "`\\u00A9` is the four-hex-digit form of code point 0xA9.",
                [new HintHighlightSpan(0, 1), new HintHighlightSpan(19, 1)],
                extraFlags: ["g"])
        };
    }

    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        // Offsets count UTF-16 code units; the symbol is a single unit, so "©2026 SyleZa - " is
        // 17 characters plus a space, placing the second symbol at 19.
        return new RegexLessonPlan(
            targetString: "©2026 SyleZa - © all rights reserved",
            expectedMatches:
            [
                new ExpectedRegexMatch("©", 0),
                new ExpectedRegexMatch("©", 19)
            ],
            flags: "g",
            null,
            [
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range",
                "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close",
                "group-modifier", "backreference", "unicode-escape"
            ]);
    }
}
