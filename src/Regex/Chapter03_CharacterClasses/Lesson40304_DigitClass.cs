/*
 * Defines the `\d` shorthand challenge. With no quantifier taught yet, each digit is a separate
 * match, so "123" yields three matches instead of one. Hints and the plan share the same fixed
 * text.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40304_DigitClass : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40304,
            Title: "Digits with \\d",
            Description: "Use shorthand classes to match common categories faster.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40303],
            Tags: ["regex", "character-class", "shorthand"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 13,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// In source "\\d" is a C# escape, and it displays as `\d`.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: `\\d` is shorthand for any single digit.",
                "Use the shorthand class `\\d` and the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Use shorthand classes when you care about a character category, not specific literal symbols.", null, "g"),
                Hint("`\\d` is short for `[0-9]`.", [new HintHighlightSpan(4, 1), new HintHighlightSpan(5, 1), new HintHighlightSpan(6, 1), new HintHighlightSpan(12, 1)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // In "abc 123 xyz 9" the digits sit at 4, 5, 6 and 12, and each expected match is a
            // single digit. Expecting "123" as one match here would demand `+` before "quantifier"
            // is introduced.
            return new RegexLessonPlan(
                TestText: "abc 123 xyz 9",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("1", 4, null),
                    new ExpectedRegexMatch("2", 5, null),
                    new ExpectedRegexMatch("3", 6, null),
                    new ExpectedRegexMatch("9", 12, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class"]);
        }
    }
}
