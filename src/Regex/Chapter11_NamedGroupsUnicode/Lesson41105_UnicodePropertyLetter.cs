/*
 * Defines the Unicode property challenge: `\p{L}+` must pick out both the English and the Greek
 * words, which needs the u flag as well as g. The instructions and hints explain why `\w+` falls
 * short, the hint spans mark all four words, and the plan lists them with their offsets and the
 * "gu" flags.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter11_NamedGroupsUnicode;

public sealed class Lesson41105_UnicodePropertyLetter : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41105,
        Title: "Unicode property escape \\p{L}",
        Description: "Match letters across writing systems with Unicode property classes.",
        Category: LessonCategory.RegexAdvancedFlags,
        Difficulty: 4,
        Prerequisites: [41104],
        Tags: ["regex", "unicode", "property-escape"],
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        56,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: `\\p{...}` classes match Unicode categories rather than ASCII-only subsets.",
            "Use `\\p{L}+` with the **g** *and* **u** flags. `\\p{L}` is the Unicode property class for \"Letter\" — any letter in any script."
        };
    }

    /// <summary>
    /// The four spans match the four expected matches: lengths 3, 6, 5 and 5 at offsets 0, 4, 11
    /// and 17.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "`\\w+` would only match ASCII letters here — `αλεπού` and `αετός` would be skipped. `\\p{L}+` with /u is Unicode-aware.",
                [new HintHighlightSpan(0, 3), new HintHighlightSpan(4, 6), new HintHighlightSpan(11, 5), new HintHighlightSpan(17, 5)],
                flags: ["g", "u"]),
            Hint(
                "Without the /u flag, `\\p{L}` is a syntax error in modern engines. The /u flag opts the pattern in to Unicode-mode parsing.")
        };
    }

    /// <summary>
    /// Each Greek letter counts as one code unit. "fox:" fills 0 to 3, "αλεπού" 4 to 9, the comma
    /// 10, "eagle" 11 to 15 and the colon 16, which puts "αετός" at 17. The token list adds
    /// "unicode-property" after the previous lesson's "unicode-escape".
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "fox:αλεπού,eagle:αετός",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("fox", 0),
                new ExpectedRegexMatch("αλεπού", 4),
                new ExpectedRegexMatch("eagle", 11),
                new ExpectedRegexMatch("αετός", 17)
            ],
            RequiredFlags: "gu",
            null,
            [
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range",
                "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close",
                "group-modifier", "backreference", "unicode-escape", "unicode-property"
            ]);
    }
}
