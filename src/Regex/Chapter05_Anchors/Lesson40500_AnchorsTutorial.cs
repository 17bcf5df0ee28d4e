/*
 * Defines the anchors tutorial as metadata plus three ordered text panels: string anchors, the /m
 * flag, and the `\b`/`\B` boundaries. It has no input text or expected matches. The challenges
 * 40501 to 40504 that follow practise each of these topics in turn.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter05_Anchors
{
    public sealed class Lesson40500_AnchorsTutorial : RegexLessonStrategyBase
    {
        /// <summary>
        /// The array holds 40404, an id in the 404xx quantifier range. Lesson 40501 lists this
        /// lesson's id 40500 in the same position.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            40500,
            "Anchors & boundaries",
            "Learn positional matching so you can target starts, ends, and true word boundaries.",
            LessonCategory.RegexAnchors,
            2,
            new[] { 40404 },
            new[] { "regex", "tutorial", "anchor" },
            4,
            null,
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 21);

        /// <summary>
        /// These are regular C# literals, so `\\b` reaches the panel as `\b` and `\"` as a plain
        /// double quote.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                "What anchors do",
                "Anchors don't match characters — they match *positions*. `^` matches the start of the string, `$` matches the end. `^foo` says \"the string must START with `foo`\"."),
            new TutorialPanel(
                "Multiline mode (/m)",
                "By default `^` only matches the start of the *whole* input and `$` only the end. With the **/m** flag, they also match at every line break — useful for line-by-line patterns."),
            new TutorialPanel(
                "Word boundaries `\\b`",
                "`\\b` matches the position between a word character (`\\w`) and a non-word character. `\\bcat\\b` finds the word `cat` but skips `cats` and `concatenate`. `\\B` is the opposite — match where there is no boundary."),
        };
    }
}
