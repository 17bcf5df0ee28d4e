/*
 * Defines a challenge that extends alternation to three branches, matching three month
 * abbreviations in a comma-separated list of four month-and-number pairs. The fourth abbreviation,
 * at offset 30, is not expected, so the branches must name exactly the three listed values.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter06_Alternation
{
    public sealed class Lesson40602_ManyAlternatives : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40602,
            "Multiple alternatives",
            "Scale alternation to multiple branches while keeping one readable pattern.",
            LessonCategory.RegexAlternation,
            2,
            new[] { 40601 },
            new[] { "regex", "alternation" },
            3,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 28);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: alternation can chain multiple options in one expression.",
            "Chain three alternatives with `|`.",
            "Use the **g** flag.",
        };

        /// <summary>
        /// Each item plus its separator is ten characters long (three letters, a space, four
        /// digits, a comma and a space), so the highlights sit at 0, 10 and 20.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint(
                "Build one explicit branch per allowed value; avoid trying to infer missing branches from partial literals.",
                flags: new[] { "g" }),
            Hint(
                "Use one branch per month abbreviation and connect the branches with `|`.",
                new[]
                {
                    new HintHighlightSpan(0, 3),
                    new HintHighlightSpan(10, 3),
                    new HintHighlightSpan(20, 3),
                },
                flags: new[] { "g" }),
        };

        /// <summary>
        /// Apr at offset 30 and the four-digit numbers are absent from the expected list, so a
        /// pattern that accepts any month shape, such as any three letters, would produce extra
        /// matches. The token-kind list is the same as in 40601.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "Jan 2024, Feb 2024, Mar 2024, Apr 2024",
            new[]
            {
                new ExpectedRegexMatch("Jan", 0),
                new ExpectedRegexMatch("Feb", 10),
                new ExpectedRegexMatch("Mar", 20),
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
