/*
 * Defines the bracket-set challenge. The test text has five "-at" words, but only the ones
 * starting with c, b or h are expected. A plain dot therefore fails because it also matches "rat"
 * and "mat", and a set is needed.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40301_BracketSet : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40301,
            Title: "Match one of several letters",
            Description: "Choose from a small set of starting letters with one compact class.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40300],
            Tags: ["regex", "character-class"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 10,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: bracket sets let one position accept several allowed characters.",
                "Use a bracket set for the first character.",
                "Use the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Start by spotting what stays the same across target words, then isolate the one character position that changes.", null, "g"),
                Hint("Put the allowed first letters in one bracket set, then keep the shared ending literal.", [new HintHighlightSpan(0, 3), new HintHighlightSpan(4, 3), new HintHighlightSpan(8, 3)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // "cat bat hat rat mat" places words at 0, 4, 8, 12 and 16. Only the first three are
            // expected, so "rat" at 12 and "mat" at 16 must not match.
            return new RegexLessonPlan(
                TestText: "cat bat hat rat mat",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("cat", 0, null),
                    new ExpectedRegexMatch("bat", 4, null),
                    new ExpectedRegexMatch("hat", 8, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content"]);
        }
    }
}
