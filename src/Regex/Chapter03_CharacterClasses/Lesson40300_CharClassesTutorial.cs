/*
 * Defines the tutorial that opens the character-class chapter. It holds metadata and four panels:
 * bracket and negated sets, ranges, shorthand classes, and a hand-off to the challenges. Nothing
 * is graded.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40300_CharClassesTutorial : RegexLessonStrategyBase
    {
        /// <summary>
        /// Prerequisites points to 40203, not to a lesson defined here. Difficulty rises to 2 for
        /// the new category.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 40300,
            Title: "Character classes",
            Description: "Use character classes to match categories of characters instead of one literal at a time.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40203],
            Tags: ["regex", "tutorial", "character-class"],
            EstimatedMinutes: 5,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 9,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The third panel's body uses "\n" to break lines, so its shorthand items appear as a
        /// markdown list. "\\d" in source shows as "\d".
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng)
        {
            return
            [
                new TutorialPanel(
                    Heading: "Bracket sets",
                    Body: "`[abc]` matches **one** character that is either `a`, `b`, or `c`. `[^abc]` flips that — it matches any character that is NOT `a`, `b`, or `c`. The `^` only means \"NOT\" when it is the first character inside the brackets."),
                new TutorialPanel(
                    Heading: "Ranges",
                    Body: "Inside brackets, `a-z` is a range — every lowercase letter. `0-9` is every digit. You can combine ranges and individual characters: `[A-Za-z0-9_]` matches one alphanumeric or underscore."),
                new TutorialPanel(
                    Heading: "Shorthand classes",
                    Body: "Some classes are so common they have shortcuts:\n- `\\d` — any digit (same as `[0-9]`)\n- `\\w` — word character: `[A-Za-z0-9_]`\n- `\\s` — whitespace: spaces, tabs, line breaks\nTheir uppercase versions (`\\D`, `\\W`, `\\S`) match the opposite."),
                new TutorialPanel(
                    Heading: "Next",
                    Body: "Click **Continue** to start matching numbers, letters, and ranges.")
            ];
        }
    }
}
