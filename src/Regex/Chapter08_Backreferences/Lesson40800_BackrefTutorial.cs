/*
 * Defines the backreference tutorial as three fixed panels and metadata, with no test text or
 * expected matches. It introduces `\1` inside a pattern and points ahead to `$1` in replacements,
 * which the chapter 9 challenges exercise.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter08_Backreferences;

public sealed class Lesson40800_BackrefTutorial : RegexLessonStrategyBase
{
    /// <summary>
    /// Backslashes are doubled because these are ordinary C# string literals, so the learner sees
    /// `\1` and `(\w+) \1` with single backslashes. The rng argument is not read, so the panels
    /// never vary.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "What is a backreference?",
            Body: "Inside a pattern, `\\1` matches the same text that group #1 captured earlier. `\\2` matches what group #2 captured. Backreferences are how you write \"the same thing twice\" — find duplicate words, balanced HTML tags, repeated characters."),
        new TutorialPanel(
            Heading: "Find duplicate words",
            Body: "`(\\w+) \\1` finds a word followed by a space and the same word again. The captured `\\w+` is reused as `\\1`."),
        new TutorialPanel(
            Heading: "Limits",
            Body: "Backreferences only work *inside* a pattern. To reuse a captured value in your *replacement* string, you'll use `$1` (chapter 9)."),
    };

    /// <summary>
    /// LessonNumber 34 places this tutorial at the head of the backreference chapter; the
    /// challenges after it chain through 40801, 40802 and 40803.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40800,
        Title: "Backreferences",
        Description: "Reuse captured text inside the same regex to enforce repetition rules.",
        Category: LessonCategory.RegexBackreferences,
        Difficulty: 3,
        Prerequisites: new[] { 40704 },
        Tags: new[] { "regex", "tutorial", "backreference" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 34,
        Shape: LessonShape.ClassMembers);
}
