/*
 * Supplies the quantifiers tutorial for the regex course: a fixed metadata record and four text
 * panels, with no input text, expected matches or hints. The panels move from tokens that match
 * one character, to `?`, `+` and `*`, then brace counts, then greedy versus lazy forms, and the
 * last panel points ahead to Chapter 7.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter04_Quantifiers
{
    public sealed class Lesson40400_QuantifiersTutorial : RegexLessonStrategyBase
    {
        /// <summary>
        /// Id 40400 is the id that the next lesson, 40401, lists in its own array. LessonNumber 16
        /// places this lesson directly before that lesson's 17.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            40400,
            "Quantifiers",
            "Learn repetition controls so patterns can express variable-length text clearly.",
            LessonCategory.RegexQuantifiers,
            2,
            new[] { 40306 },
            new[] { "regex", "tutorial", "quantifier" },
            5,
            null,
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 16);

        /// <summary>
        /// Panel order is the order the learner reads them in. These are regular C# literals, so
        /// the escaped `\\d{3}` reaches the panel as `\d{3}` and each `\n` starts a new list line.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                "Why repeat?",
                "So far each token in your pattern matched exactly one character. Quantifiers let one token match a *range* of repetitions. They always apply to the token immediately to their left."),
            new TutorialPanel(
                "The basics",
                "- `?` — zero or one (the previous token is optional)\n- `+` — one or more\n- `*` — zero or more\nExample: `colou?r` matches both `color` and `colour`."),
            new TutorialPanel(
                "Exact counts with `{}`",
                "- `{3}` — exactly three times\n- `{3,}` — at least three\n- `{3,5}` — between three and five (inclusive)\nExample: `\\d{3}` matches exactly three digits in a row."),
            new TutorialPanel(
                "Greedy vs lazy",
                "By default quantifiers are *greedy* — they match as much as they can. Add a `?` after the quantifier to make it *lazy* (match as little as possible): `.+?`. You'll need this in Chapter 7 when groups get involved."),
        };
    }
}
