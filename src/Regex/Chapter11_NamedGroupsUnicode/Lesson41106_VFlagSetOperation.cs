/*
 * Defines the /v set-operation challenge: the learner subtracts the vowels from a-z with the --
 * operator and matches runs of the letters that remain. No word in the test text contains a, e, i,
 * o or u, so each whole word is a match. The plan lists the three words and requires the g and v
 * flags.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter11_NamedGroupsUnicode;

public sealed class Lesson41106_VFlagSetOperation : RegexLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 41106,
        Title: "Set operations with /v",
        Description: "Use /v set operations to express precise character-set logic compactly.",
        Category: LessonCategory.RegexAdvancedFlags,
        Difficulty: 5,
        Prerequisites: [41105],
        Tags: ["regex", "flags", "v-flag", "set-operation"],
        EstimatedMinutes: 5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        57,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: set difference/intersection under /v can encode \"include this, exclude that\" directly.",
            "Use the difference operator: `[[a-z]--[aeiou]]+` (lowercase letters minus the vowels).",
            "Use the **g** *and* **v** flags. The **v** flag enables nested character classes with set operations."
        };
    }

    /// <summary>
    /// Spans (0,5), (6,5) and (12,3) cover "tryst", "glyph" and "why". In the second hint,
    /// `[^aeiou]` alone would also admit non-letters, but intersecting it with `[a-z]` gives the
    /// same consonant set as the difference.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint(
                "`[A--B]` reads as: match a character in A but NOT in B. Here A = `[a-z]`, B = `[aeiou]`.",
                [new HintHighlightSpan(0, 5), new HintHighlightSpan(6, 5), new HintHighlightSpan(12, 3)],
                flags: ["g", "v"]),
            Hint(
                "`&&` is the sibling operator — `[[a-z]&&[^aeiou]]` produces the same result by intersection. Both require the /v flag.")
        };
    }

    /// <summary>
    /// y is not in `[aeiou]`, so it passes the difference, and the spaces at 5 and 11 end each run,
    /// giving matches at 0, 6 and 12. The token list adds "set-intersection" and "set-difference"
    /// to the previous lesson's.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        return new RegexLessonPlan(
            TestText: "tryst glyph why",
            ExpectedMatches:
            [
                new ExpectedRegexMatch("tryst", 0),
                new ExpectedRegexMatch("glyph", 6),
                new ExpectedRegexMatch("why", 12)
            ],
            RequiredFlags: "gv",
            null,
            [
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range",
                "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close",
                "group-modifier", "backreference", "unicode-escape", "unicode-property", "set-intersection", "set-difference"
            ]);
    }
}
