/*
 * Defines the challenge on escaping the dot. The learner must match a literal ".js" inside file
 * names while skipping ".css". The hints and the expected matches are built from the same text and
 * literal, so the two stay consistent.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter02_SpecialCharacters
{
    public sealed class Lesson40202_EscapeTheDot : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40202,
            Title: "Escape the dot",
            Description: "Learn to escape metacharacters so you can match punctuation literally.",
            Category: LessonCategory.RegexSpecialCharacters,
            Difficulty: 2,
            Prerequisites: [40201],
            Tags: ["regex", "metacharacters", "escape"],
            EstimatedMinutes: 3,
            Antipatterns: [],
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 7,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: metacharacters need escaping when you want their literal character.",
                "An unescaped `.` would also match other characters — escape it with a backslash so it only matches a real dot.",
                "Use the **g** flag."
            ];
        }
                /// <summary>
                /// The second hint calls AllSpans with the identical file-name string and ".js"
                /// that BuildRegexPlan uses. Edit both together.
                /// </summary>
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Think in two pieces: a literal punctuation character first, then the extension letters after it.", null, "g"),
                Hint("Escape the dot first, then follow it with two literal letters for the extension.", AllSpans("app.js index.js styles.css worker.js", ".js"), "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // In this text ".js" occurs at 3, 12 and 33, and "styles.css" contributes nothing.
            // Expected matches are derived by All from the string, not listed by hand.
            return new RegexLessonPlan(
                TestText: "app.js index.js styles.css worker.js",
                ExpectedMatches: All("app.js index.js styles.css worker.js", ".js"),
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape"]);
        }
    }
}
