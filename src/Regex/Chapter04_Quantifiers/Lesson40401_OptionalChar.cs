/*
 * Defines a challenge where one pattern must accept both spellings of a word in a four-word text.
 * The plan's input, expected matches and flag agree with the hints: matches sit at offsets 0, 6,
 * 13 and 20, and the second hint highlights the two `u` characters at 10 and 24. Both hints and
 * the plan carry the g flag, so every occurrence is found rather than just the first.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter04_Quantifiers
{
    public sealed class Lesson40401_OptionalChar : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40401,
            "Optional character with `?`",
            "Use optional characters to support spelling variants with one pattern.",
            LessonCategory.RegexQuantifiers,
            2,
            new[] { 40400 },
            new[] { "regex", "quantifier", "optional" },
            3,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 17);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: `?` makes the previous token optional (zero or one occurrence).",
            "Make the `u` optional with `?`.",
            "Use the **g** flag.",
        };

        /// <summary>
        /// Each HintHighlightSpan pair is an offset and a length into the plan's input. In "color
        /// colour colors colours", offset 10 is the u of colour and offset 24 is the u of colours,
        /// so changing the input text means recomputing these pairs.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint("Find the part that appears in some matches but not others, then apply optionality only to that token.", flags: new[] { "g" }),
            Hint(
                "`u?` reads as: zero or one `u`.",
                new[]
                {
                    new HintHighlightSpan(10, 1),
                    new HintHighlightSpan(24, 1),
                },
                flags: new[] { "g" }),
        };

        /// <summary>
        /// The trailing `s` characters are outside the expected matches, so colors yields color at
        /// 13 and colours yields colour at 20. The final array lists token-kind names; here it ends
        /// at "quantifier", and later lessons in this document extend it.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "color colour colors colours",
            new[]
            {
                new ExpectedRegexMatch("color", 0),
                new ExpectedRegexMatch("colour", 6),
                new ExpectedRegexMatch("color", 13),
                new ExpectedRegexMatch("colour", 20),
            },
            "g",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier",
            });
    }
}
