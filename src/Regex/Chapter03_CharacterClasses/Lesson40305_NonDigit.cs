/*
 * Defines the `\D` challenge. Runs of non-digits, spaces included, must be matched whole with `+`,
 * so "quantifier" first enters the token list here. Instructions, hints and the plan all describe
 * the same fixed text.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40305_NonDigit : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40305,
            Title: "Non-digits with \\D",
            Description: "Use the negated shorthand class to capture non-digit segments.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40304],
            Tags: ["regex", "character-class", "shorthand", "negated"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 14,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: uppercase shorthand classes are usually the negated form of lowercase ones.",
                "Use the shorthand `\\D` together with `+` and the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Uppercase shorthand classes usually mean \"the opposite of\" their lowercase counterpart.", null, "g"),
                Hint("`\\D` is the negation of `\\d` — same idea as `[^0-9]`.", [new HintHighlightSpan(0, 4), new HintHighlightSpan(6, 5)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // "abc 42 xyz 999": `\D+` takes "abc " (0 to 3) and " xyz " (6 to 10). Digits split
            // the runs, and the trailing "999" gives no match.
            return new RegexLessonPlan(
                TestText: "abc 42 xyz 999",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("abc ", 0, null),
                    new ExpectedRegexMatch(" xyz ", 6, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier"]);
        }
    }
}
