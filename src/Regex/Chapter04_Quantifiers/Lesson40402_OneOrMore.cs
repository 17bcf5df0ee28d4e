/*
 * Defines the `+` quantifier challenge. Whole digit runs of different lengths are expected as
 * single matches, including a lone digit, because `+` accepts one repetition. The hints and the
 * plan use one fixed text.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter04_Quantifiers
{
    public sealed class Lesson40402_OneOrMore : RegexLessonStrategyBase
    {
        /// <summary>
        /// Prerequisites names 40401, which is not defined here. LessonNumber jumps to 18.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 40402,
            Title: "One or more digits with `+`",
            Description: "Capture whole number chunks by repeating a digit class with `+`.",
            Category: LessonCategory.RegexQuantifiers,
            Difficulty: 2,
            Prerequisites: [40401],
            Tags: ["regex", "quantifier"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 18,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: quantifiers decide whether you match single characters or grouped runs.",
                "Combine `\\d` with `+`.",
                "Use the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("When you want whole number chunks instead of single digits, quantify the digit class rather than matching one digit at a time.", null, "g"),
                Hint("`\\d+` reads as: one or more digits, all in a single match.", [new HintHighlightSpan(4, 3), new HintHighlightSpan(12, 4), new HintHighlightSpan(20, 1)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // In "abc 123 def 4567 hi 8", the runs start at 4, 12 and 20, with lengths 3, 4 and 1.
            // The lone "8" shows that one digit satisfies `+`.
            return new RegexLessonPlan(
                TestText: "abc 123 def 4567 hi 8",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("123", 4, null),
                    new ExpectedRegexMatch("4567", 12, null),
                    new ExpectedRegexMatch("8", 20, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier"]);
        }
    }
}
