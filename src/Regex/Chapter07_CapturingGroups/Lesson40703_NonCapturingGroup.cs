/*
 * Defines a challenge that matches the http and https scheme names in a line of four URLs while
 * skipping ftp, using a group that captures nothing. Its expected matches carry no capture arrays,
 * unlike those in lesson 40702, which fits a group that allocates no capture slot.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter07_CapturingGroups
{
    public sealed class Lesson40703_NonCapturingGroup : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40703,
            "Non-capturing group",
            "Choose when to group without creating extra captured output.",
            LessonCategory.RegexCapturingGroups,
            3,
            new[] { 40702 },
            new[] { "regex", "group", "non-capturing" },
            4,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 32);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: non-capturing groups shape the pattern but do not allocate capture slots.",
            "Use the **g** flag.",
        };

        /// <summary>
        /// The middle highlight is (9,5), covering the full https rather than (9,4), so a pattern
        /// must consume the s. The second hint discusses how branch order affects that.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint(
                "`https?` is shorter, but `(?:http|https)` makes the intent explicit. Either way works.",
                new[]
                {
                    new HintHighlightSpan(0, 4),
                    new HintHighlightSpan(9, 5),
                    new HintHighlightSpan(27, 4),
                },
                flags: new[] { "g" }),
            Hint("Watch the order: in alternation, `https` should come before `http` if you don't use `s?` — otherwise the engine matches `http` first and stops."),
        };

        /// <summary>
        /// The ftp at offset 19 is not expected. "group-modifier" joins the token-kind list in this
        /// lesson, which is the one that introduces `(?:...)`.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "http://a https://b ftp://c http://d",
            new[]
            {
                new ExpectedRegexMatch("http", 0),
                new ExpectedRegexMatch("https", 9),
                new ExpectedRegexMatch("http", 27),
            },
            "g",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary",
                "alternation", "group-open", "group-close", "group-modifier",
            });
    }
}
