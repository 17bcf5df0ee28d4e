/*
 * Defines a challenge that matches the first word of each line in a three-line text, which needs
 * the g and m flags together. The instructions, both hints and the plan all name those flags, and
 * the plan's "gm" string holds them. Expected offsets count each `\n` as one character, so the
 * words start at 0, 12 and 23.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter05_Anchors
{
    public sealed class Lesson40502_MultilineAnchor : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40502,
            "Per-line start with /m",
            "Use multiline anchoring to match line starts across multi-line text.",
            LessonCategory.RegexAnchors,
            3,
            new[] { 40501 },
            new[] { "regex", "anchor", "multiline" },
            4,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 23);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: with `m`, `^` applies at each line boundary instead of only the full string start.",
            "Use `^\\w+` with the **g** and **m** flags so `^` anchors to each line.",
        };

        /// <summary>
        /// The highlight spans match the expected matches. Alpha is (0,5). Bravo starts at 12,
        /// after "alpha rocks" (11 characters) and its newline. Charlie starts at 23, after "bravo
        /// runs" and its newline, and has length 7.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint(
                "For multi-line input, combine position anchors with the multiline flag so each line start can qualify.",
                flags: new[] { "g", "m" }),
            Hint(
                "Without `m`, `^` only matches the absolute start. With `m`, it matches after every newline too.",
                new[]
                {
                    new HintHighlightSpan(0, 5),
                    new HintHighlightSpan(12, 5),
                    new HintHighlightSpan(23, 7),
                },
                flags: new[] { "g", "m" }),
        };

        /// <summary>
        /// Without m, `^\w+` with g would stop after alpha, because `^` would match only at offset
        /// 0; the other two expected matches depend on m. The later words on each line (rocks,
        /// runs, sleeps) are not expected.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "alpha rocks\nbravo runs\ncharlie sleeps",
            new[]
            {
                new ExpectedRegexMatch("alpha", 0),
                new ExpectedRegexMatch("bravo", 12),
                new ExpectedRegexMatch("charlie", 23),
            },
            "gm",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor",
            });
    }
}
