/*
 * Defines a challenge that finds two different words in one sentence using a two-branch
 * alternation and the g flag. The expected offsets, the hint spans and the flag agree: there are
 * three matches, at 4, 12 and 20, each three characters long.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter06_Alternation
{
    public sealed class Lesson40601_TwoWords : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40601,
            "Match cat or dog",
            "Practice two-branch alternation on simple whole-word matches.",
            LessonCategory.RegexAlternation,
            2,
            new[] { 40600 },
            new[] { "regex", "alternation" },
            3,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 27);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: `|` creates alternative branches where either side may match.",
            "Use `|` between the two alternatives.",
            "Use the **g** flag.",
        };

        /// <summary>
        /// The first hint carries only the flag, and the second adds highlights. (4,3) is cat after
        /// "the ", (12,3) is dog after "the cat and ", and (20,3) is the second cat after "and dog
        /// and ".
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint(
                "Alternation is strongest when each branch is a complete valid literal for one target option.",
                flags: new[] { "g" }),
            Hint(
                "Build two literal branches separated by `|`, then scan globally for all hits.",
                new[]
                {
                    new HintHighlightSpan(4, 3),
                    new HintHighlightSpan(12, 3),
                    new HintHighlightSpan(20, 3),
                },
                flags: new[] { "g" }),
        };

        /// <summary>
        /// The other words (the, and, played) appear nowhere in the expected list. With g, the
        /// engine keeps scanning past offset 4 and picks up all three matches. "alternation" is
        /// added to the token-kind list here.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "the cat and dog and cat played",
            new[]
            {
                new ExpectedRegexMatch("cat", 4),
                new ExpectedRegexMatch("dog", 12),
                new ExpectedRegexMatch("cat", 20),
            },
            "g",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary",
                "alternation",
            });
    }
}
