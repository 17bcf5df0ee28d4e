/*
 * Defines a challenge where `cat` must match only as a standalone word, in a text that also
 * contains it as a prefix and inside a longer word. Of the four places the letters c-a-t appear,
 * only offsets 0 and 21 are expected. The second hint highlights exactly those two.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter05_Anchors
{
    public sealed class Lesson40503_WordBoundary : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40503,
            "Word boundary `\\b`",
            "Use word boundaries to match whole words without substring bleed-through.",
            LessonCategory.RegexAnchors,
            3,
            new[] { 40502 },
            new[] { "regex", "anchor", "boundary" },
            3,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 24);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: `\\b` marks transitions between word and non-word characters.",
            "Wrap your literal in `\\b ... \\b` so it doesn't match inside `cats` or `concatenate`.",
            "Use the **g** flag.",
        };

        /// <summary>
        /// Spans are an offset and a length. (0,3) is the first word, and (21,3) is the last one,
        /// which comes after "cat cats concatenate " (21 characters).
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint("Use boundary checks when you need whole words instead of substrings inside larger words.", flags: new[] { "g" }),
            Hint(
                "`\\bcat\\b` matches only when `cat` is a complete word.",
                new[]
                {
                    new HintHighlightSpan(0, 3),
                    new HintHighlightSpan(21, 3),
                },
                flags: new[] { "g" }),
        };

        /// <summary>
        /// Tracing `\bcat\b` with g: offset 4 fails because `s` follows it, and offset 12 inside
        /// concatenate fails because word characters sit on both sides, which leaves 0 and 21.
        /// "boundary" is added to the token-kind list here.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "cat cats concatenate cat",
            new[]
            {
                new ExpectedRegexMatch("cat", 0),
                new ExpectedRegexMatch("cat", 21),
            },
            "g",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary",
            });
    }
}
