/*
 * Defines the opening tutorial lesson on capturing groups as fixed panels plus lesson metadata,
 * with no test text, expected matches or grading plan. The panels move from what parentheses do,
 * to grouping for quantifiers and alternation, to non-capturing groups.
 * Lesson40701_GroupForQuantifier names Id 40700 as its prerequisite, so this lesson comes first in
 * the chapter.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter07_CapturingGroups;

public sealed class Lesson40700_GroupsTutorial : RegexLessonStrategyBase
{
    /// <summary>
    /// Returns the same four panels in the same order on every call; the rng argument is not read,
    /// so nothing varies between runs.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "Why parentheses?",
            Body: "`(...)` does two things at once: it groups tokens together for quantifiers and alternation, AND it *captures* the matched text so you can refer back to it. The first parentheses are group #1, the second are #2, and so on."),
        new TutorialPanel(
            Heading: "Grouping for quantifiers",
            Body: "Without a group, `(ab)+` matches `ab`, `abab`, `ababab`. Without the parentheses, `ab+` would only repeat the `b`."),
        new TutorialPanel(
            Heading: "Grouping for alternation",
            Body: "`gr(a|e)y` matches `gray` or `grey`. The parens limit the `|` to just `a` vs `e`. Without them you'd get either `gra` or `ey`."),
        new TutorialPanel(
            Heading: "Non-capturing groups (`?:`)",
            Body: "If you only need to group (not capture), use `(?:...)`. Same matching behavior, but the engine won't slot the substring into `$1`. Useful when you don't want a group to consume one of the numbered slots."),
    };

    /// <summary>
    /// Kind Tutorial goes with the BuildTutorial override rather than a regex plan; Prerequisites
    /// points at lesson 40602, and LessonNumber 29 puts it directly before the 40701 challenge at
    /// number 30.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40700,
        Title: "Capturing groups",
        Description: "Use grouping to control scope and capture reusable parts of a match.",
        Category: LessonCategory.RegexCapturingGroups,
        Difficulty: 3,
        Prerequisites: new[] { 40602 },
        Tags: new[] { "regex", "tutorial", "group" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 29,
        Shape: LessonShape.ClassMembers);
}
