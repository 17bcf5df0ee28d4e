/*
 * Defines the negated-set challenge. Words beginning with a vowel must be excluded, and the
 * instructions state the set `[^aeiou]` directly. Hints and expected matches index the same fixed
 * text.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40302_NegatedSet : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40302,
            Title: "Negated set",
            Description: "Use negated sets to filter out unwanted starting characters.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40301],
            Tags: ["regex", "character-class", "negation"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 11,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: `[^...]` means \"any character except the listed ones\".",
                "Use a negated bracket set: `[^aeiou]`.",
                "Use the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Use negation when the easier rule is \"match everything except this small set.\"", null, "g"),
                Hint("Inside brackets, the leading `^` flips the meaning — match anything NOT in the list.", [new HintHighlightSpan(0, 3), new HintHighlightSpan(12, 3), new HintHighlightSpan(16, 3)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // The negated set also accepts spaces. Here each space is followed by a letter and
            // then "at" or "ea", so no " at" match appears. Keep that true if the text changes.
            return new RegexLessonPlan(
                TestText: "cat eat oat hat bat",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("cat", 0, null),
                    new ExpectedRegexMatch("hat", 12, null),
                    new ExpectedRegexMatch("bat", 16, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate"]);
        }
    }
}
