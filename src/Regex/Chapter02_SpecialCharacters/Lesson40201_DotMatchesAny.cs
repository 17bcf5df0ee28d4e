/*
 * Defines the first graded challenge on the dot wildcard. The learner varies only the first letter
 * of a three-letter word while keeping "at" literal. Instructions, two hints that go from general
 * to specific, and a fixed test text with its expected matches are all built from constant data.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter02_SpecialCharacters
{
    public sealed class Lesson40201_DotMatchesAny : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40201,
            Title: "The dot matches any character",
            Description: "Use the dot wildcard to generalize a literal pattern without losing intent.",
            Category: LessonCategory.RegexSpecialCharacters,
            Difficulty: 1,
            Prerequisites: [40200],
            Tags: ["regex", "metacharacters", "dot"],
            EstimatedMinutes: 3,
            Antipatterns: [],
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 6,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Instructions give the intended pattern shape but not the full pattern.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: `.` matches one character, so you can vary one position while keeping the rest literal.",
                "Use `.` for the first letter so it matches any character; the rest is literal `at`.",
                "Don't forget the **g** flag."
            ];
        }
                /// <summary>
                /// Each hint passes "g", the same flag string as RequiredFlags. The second hint
                /// gets its highlight spans from AllSpans over the test text and "at", so the text
                /// must match TestText in BuildRegexPlan.
                /// </summary>
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("First identify the fixed part (`at`), then decide which single position is allowed to vary.", null, "g"),
                Hint("Keep the shared ending literal (`at`) and replace only the first position with a wildcard.", AllSpans("cat bat rat", "at"), "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // Offsets follow from "cat bat rat": each word is three letters plus a space, so
            // matches start at 0, 4 and 8. Changing TestText means recomputing every index.
            return new RegexLessonPlan(
                TestText: "cat bat rat",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("cat", 0, null),
                    new ExpectedRegexMatch("bat", 4, null),
                    new ExpectedRegexMatch("rat", 8, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot"]);
        }
    }
}
