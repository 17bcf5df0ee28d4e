/*
 * Defines the replacement tutorial as four fixed panels and metadata, with no grading plan. The
 * panels introduce the tokens `$&`, `$1`, `$$`, `` $` `` and `$'` that the following challenges in
 * this chapter grade through ExpectedReplacement.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter09_Replace;

public sealed class Lesson40900_ReplaceTutorial : RegexLessonStrategyBase
{
    /// <summary>
    /// The rng argument is not read, and bodies use \n to put each token on its own line. The last
    /// panel's example traces as: `(\w+)` captures "user" as $1, `(\w+\.\w+)` captures
    /// "mailhost.example" as $2, and `[$1] at [$2]` yields "[user] at [mailhost.example]".
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "Replace, not just match",
            Body: "The Replace tab in the playground takes your pattern and a *replacement string*, and produces a new copy of the test text with every match swapped out. Replacement strings have their own little language."),
        new TutorialPanel(
            Heading: "Special tokens",
            Body: "- `$&` — the entire match (everything the regex matched)\n- `$1`, `$2`, ... — the contents of capture group 1, 2, ...\n- `$$` — a literal `$` character\nEverything else is treated as literal text."),
        new TutorialPanel(
            Heading: "Before & after the match",
            Body: "Two more tokens you'll meet at the end of this chapter:\n- `` $` `` (back-tick) — every character that came BEFORE the match\n- `$'` (apostrophe) — every character that came AFTER the match\nThese let you reorder or duplicate parts of the input without writing capture groups."),
        new TutorialPanel(
            Heading: "Example",
            Body: "Pattern `(\\w+)@(\\w+\\.\\w+)`, replacement `[$1] at [$2]`. The match `user@mailhost.example` becomes `[user] at [mailhost.example]`."),
    };

    /// <summary>
    /// Prerequisite 40803 chains this after the balanced-tags challenge; LessonNumber 38 follows
    /// that lesson's 37.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40900,
        Title: "Replace & substitution",
        Description: "Learn replacement tokens so you can transform text, not just match it.",
        Category: LessonCategory.RegexReplace,
        Difficulty: 3,
        Prerequisites: new[] { 40803 },
        Tags: new[] { "regex", "tutorial", "replace" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 38,
        Shape: LessonShape.ClassMembers);
}
