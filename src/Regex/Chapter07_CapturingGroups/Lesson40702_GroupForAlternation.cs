/*
 * Defines a challenge where a capturing group narrows alternation to the single letter that varies
 * between a shared prefix and suffix. Unlike the earlier plans, each expected match carries a
 * third argument holding the text the group captured. The plan therefore records both the whole
 * match and what the group took.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter07_CapturingGroups
{
    public sealed class Lesson40702_GroupForAlternation : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            40702,
            "Group for alternation",
            "Use groups to limit alternation scope inside a larger word.",
            LessonCategory.RegexCapturingGroups,
            3,
            new[] { 40701 },
            new[] { "regex", "group", "alternation" },
            4,
            null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 31);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Concept: parentheses keep alternation focused on just the varying segment.",
            "Limit the `|` to just `a` vs `e` with a group.",
            "Use the **g** flag.",
        };

        /// <summary>
        /// The spans follow the comma-space separators: gray at 0, grey at 6, gray inside graylight
        /// at 12, and grey inside greylight at 23, each four characters long.
        /// </summary>
        protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => new[]
        {
            Hint(
                "If only one small segment varies, isolate just that segment in a group and keep the shared prefix/suffix literal.",
                flags: new[] { "g" }),
            Hint(
                "`gr(a|e)y` says: literal `gr`, then either `a` or `e`, then literal `y`.",
                new[]
                {
                    new HintHighlightSpan(0, 4),
                    new HintHighlightSpan(6, 4),
                    new HintHighlightSpan(12, 4),
                    new HintHighlightSpan(23, 4),
                },
                flags: new[] { "g" }),
        };

        /// <summary>
        /// The "light" that follows at 16 and 27 is not expected and no boundary is required, so
        /// the matches at 12 and 23 come from inside longer words. Each capture array has one
        /// entry, matching the single group in `gr(a|e)y`; at offset 6 that group captures "e".
        /// "group-open" and "group-close" join the token-kind list here.
        /// </summary>
        protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
            "gray, grey, graylight, greylight",
            new[]
            {
                new ExpectedRegexMatch("gray", 0, new[] { "a" }),
                new ExpectedRegexMatch("grey", 6, new[] { "e" }),
                new ExpectedRegexMatch("gray", 12, new[] { "a" }),
                new ExpectedRegexMatch("grey", 23, new[] { "e" }),
            },
            "g",
            null,
            new[]
            {
                "literal", "meta-dot", "escape", "set-open", "set-close", "set-content",
                "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary",
                "alternation", "group-open", "group-close",
            });
    }
}
