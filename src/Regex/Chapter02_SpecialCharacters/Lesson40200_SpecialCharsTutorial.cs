/*
 * Defines the read-only tutorial that opens the special-characters chapter: a metadata record plus
 * four text panels and no graded exercise. The panels cover the dot wildcard, escaping with a
 * backslash and the whitespace escapes. The last panel sends the learner on to the dot and escape
 * challenges.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter02_SpecialCharacters
{
    public sealed class Lesson40200_SpecialCharsTutorial : RegexLessonStrategyBase
    {
        /// <summary>
        /// Prerequisites names lesson 40103, and lesson 40201 names this Id as its own
        /// prerequisite, so changing the Id breaks that chain. Kind is Tutorial, so the class
        /// overrides BuildTutorial instead of building a regex plan.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 40200,
            Title: "Special characters and escapes",
            Description: "Understand wildcards and escapes so you can control when characters are special vs literal.",
            Category: LessonCategory.RegexSpecialCharacters,
            Difficulty: 1,
            Prerequisites: [40103],
            Tags: ["regex", "tutorial", "metacharacters"],
            EstimatedMinutes: 4,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 5,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Returns the same four panels on every call. Panel order is the order they are shown,
        /// with "Next" last.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng)
        {
            // Bodies are C# string literals, so "\\" becomes one backslash in the markdown:
            // "`\\.`" shows as a backslash and a dot, and "`\\\\`" shows as two backslashes.
            return
            [
                new TutorialPanel(
                    Heading: "The dot `.`",
                    Body: "In a regex pattern, `.` matches **any character except a newline**. It's a wildcard for one character. If you want to match a literal period, you escape it with a backslash: `\\.`."),
                new TutorialPanel(
                    Heading: "Escaping with `\\`",
                    Body: "Some characters have special meaning in regex (`. ^ $ * + ? ( ) [ ] { } | \\`). To match the literal character you put a backslash before it. So `\\.` matches a literal `.`, `\\(` matches a literal `(`, and `\\\\` matches a literal `\\`."),
                new TutorialPanel(
                    Heading: "Whitespace escapes",
                    Body: "Regex also recognizes a few escape sequences that match whitespace characters: `\\n` (newline), `\\t` (tab), and `\\r` (carriage return). They behave the same way as in most programming languages."),
                new TutorialPanel(
                    Heading: "Next",
                    Body: "Click **Continue** to practice using `.` and `\\` to find file extensions.")
            ];
        }
    }
}
