/*
 * Defines the range challenge. Every uppercase letter in a short sentence is expected as its own
 * one-character match. The instructions give the concept and the flag but no pattern, leaving the
 * learner to write the range.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40303_Ranges : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40303,
            Title: "Ranges",
            Description: "Use ranges to match broad character spans with clean syntax.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40302],
            Tags: ["regex", "character-class", "range"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 12,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Unlike the earlier challenges, this lesson has two instructions, with no line naming the
        /// exact pattern.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: ranges like `A-Z` represent contiguous character intervals inside a class.",
                "Use the **g** flag."
            ];
        }
                /// <summary>
                /// Four one-character spans at 0, 6, 17 and 21, matching the expected matches
                /// below.
                /// </summary>
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Ranges are best when characters are contiguous in order, like uppercase A through Z.", null, "g"),
                Hint("Inside brackets, `A-Z` is a range covering every uppercase letter.", [new HintHighlightSpan(0, 1), new HintHighlightSpan(6, 1), new HintHighlightSpan(17, 1), new HintHighlightSpan(21, 1)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // "Hello World from SyleZa" has capitals H(0), W(6), S(17) and Z(21). Z sits mid-word,
            // so a pattern that only takes word-initial capitals would miss it.
            return new RegexLessonPlan(
                TestText: "Hello World from SyleZa",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("H", 0, null),
                    new ExpectedRegexMatch("W", 6, null),
                    new ExpectedRegexMatch("S", 17, null),
                    new ExpectedRegexMatch("Z", 21, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range"]);
        }
    }
}
