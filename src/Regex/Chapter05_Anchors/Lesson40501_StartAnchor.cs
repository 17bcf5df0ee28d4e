/*
 * Defines a challenge where only the first of two identical words in a line may match, so the
 * learner must anchor the pattern with `^`. The plan expects a single match at offset 0 and sets
 * no flags. The second hint highlights that same range, offset 0 with length 5.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter05_Anchors
{
    public sealed class Lesson40501_StartAnchor : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40501,
            "Start-of-string anchor",
            "Pin matches to the beginning so placement matters, not just text.",
            LessonCategory.RegexAnchors,
            2,
            new[] { 40500 },
            new[] { "regex", "anchor" },
            3,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 22);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: anchors match positions, not characters.",
            "Use `^` at the start of your pattern.",
        };

        /// <summary>
        /// Spans(0, 5) highlights the first hello, which covers characters 0 to 4 of the input.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint("Ask where the match is allowed to begin before deciding which letters to match."),
            Hint(
                "`^hello` matches `hello` only at position 0; the second `hello` later in the text won't match.",
                Spans(0, 5)),
        };

        /// <summary>
        /// The flags argument is null, unlike the g used by the earlier challenges, and only offset
        /// 0 is expected. The hello at offset 13, after "world; ", is the occurrence that the
        /// anchor rules out. "lazy" and "anchor" join the token-kind list here.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "hello world; hello again",
            new[]
            {
                new ExpectedRegexMatch("hello", 0),
            },
            null,
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor",
            });
    }
}
