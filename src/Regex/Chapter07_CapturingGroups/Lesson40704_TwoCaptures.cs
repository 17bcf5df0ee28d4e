/*
 * Defines a challenge that matches an email address after a label and splits it into two captures
 * around the @. The plan expects one match and sets no flags. The second hint highlights the whole
 * address rather than either part.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter07_CapturingGroups
{
    public sealed class Lesson40704_TwoCaptures : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40704,
            "Capture two parts",
            "Capture multiple meaningful components so each part is available separately.",
            LessonCategory.RegexCapturingGroups,
            3,
            new[] { 40703 },
            new[] { "regex", "group", "capture" },
            5,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 33);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: each capturing group stores one sub-part of the overall match.",
            "Use two capturing groups separated by `@`.",
        };

        /// <summary>
        /// Spans(7, 21) starts after the 7-character "Email: " label and covers the 21-character
        /// address: a 5-character left part, the @, and a 15-character domain.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint("Plan captures by meaning first: one capture for the left field and one capture for the right field."),
            Hint(
                "Use one group before `@` for the local-part and one group after `@` for the domain.",
                Spans(7, 21)),
        };

        /// <summary>
        /// The capture array lists the groups in order, with the part left of @ first, so swapping
        /// the two groups in a pattern would put each capture in the wrong slot. The token-kind
        /// list is the same as in 40703.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "Email: robin@mailbox.example",
            new[]
            {
                new ExpectedRegexMatch("robin@mailbox.example", 7, new[] { "robin", "mailbox.example" }),
            },
            null,
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary",
                "alternation", "group-open", "group-close", "group-modifier",
            });
    }
}
