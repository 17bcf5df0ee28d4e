/*
 * Defines the lazy-quantifier challenge, the only lesson here at difficulty 3. Two bold-tag
 * segments on one line must come out as separate matches. A greedy repetition would instead take
 * one span from the first opening tag to the last closing tag. Hints and the plan share the fixed
 * text.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter04_Quantifiers
{
    public sealed class Lesson40404_LazyQuantifier : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40404,
            Title: "Lazy quantifier",
            Description: "Control overmatching by switching from greedy to lazy repetition.",
            Category: LessonCategory.RegexQuantifiers,
            Difficulty: 3,
            Prerequisites: [40403],
            Tags: ["regex", "quantifier", "lazy"],
            EstimatedMinutes: 4,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 20,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: greedy quantifiers overreach unless you make them lazy with `?`.",
                "Use a lazy `+?` between the tags so the engine matches as little as possible.",
                "Use the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("If one match swallows text that should belong to the next match, switch the middle repetition from greedy to lazy.", null, "g"),
                Hint("Keep the opening and closing markers literal, then make the middle repetition lazy so each segment stops early.", [new HintHighlightSpan(0, 12), new HintHighlightSpan(17, 13)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // With greedy `.+` the match would run from 0 to the final ">" at 29 as one
            // 30-character match. With `+?` it stops at the first "</b>" (0 to 11) and then again
            // at 17 to 29.
            return new RegexLessonPlan(
                TestText: "<b>first</b> and <b>second</b>",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("<b>first</b>", 0, null),
                    new ExpectedRegexMatch("<b>second</b>", 17, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy"]);
        }
    }
}
