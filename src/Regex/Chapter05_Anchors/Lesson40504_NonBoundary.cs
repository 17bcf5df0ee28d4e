/*
 * Defines a challenge that matches `par` only where word characters surround it on both sides, and
 * then checks a replacement of each match with X. It is the only plan in this document that passes
 * a fifth argument, which holds the expected replaced text.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter05_Anchors
{
    public sealed class Lesson40504_NonBoundary : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40504,
            "Non-boundary `\\B`",
            "Use non-boundaries to target substrings that occur inside larger words.",
            LessonCategory.RegexAnchors,
            3,
            new[] { 40503 },
            new[] { "regex", "anchor", "boundary", "negated" },
            4,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 25);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: `\\B` is the inverse of `\\b`, so it requires non-boundary positions.",
            "Wrap your literal in `\\B ... \\B`. Use the **g** flag.",
            "Then write a replacement that turns each match into `X` (the Replacement field below).",
        };

        /// <summary>
        /// (11,3) is the par in apparent, after the "ap" at 9-10, and (19,3) is the par in spare,
        /// after the s at 18. Only the first hint carries the g flag.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint(
                "`\\B` is the position between two word characters (or two non-word characters). It's the *opposite* of `\\b`.",
                new[]
                {
                    new HintHighlightSpan(11, 3),
                    new HintHighlightSpan(19, 3),
                },
                flags: new[] { "g" }),
            Hint("Whole-word `par` (offset 0) and word-edge `par`s inside `spar` and `part` are EXCLUDED — `\\B` requires non-word-boundary on both sides."),
        };

        /// <summary>
        /// Of the five occurrences of par, three touch a boundary: offset 0 is a whole word, offset
        /// 5 ends spar with a space after it, and offset 24 starts part with a space before it.
        /// That leaves only 11 and 19. Replacing those gives "apXent" and "sXe" in the last
        /// argument, so editing the input means updating both the offsets and that string.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "par spar apparent spare part",
            new[]
            {
                new ExpectedRegexMatch("par", 11),
                new ExpectedRegexMatch("par", 19),
            },
            "g",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary",
            },
            "par spar apXent sXe part");
    }
}
