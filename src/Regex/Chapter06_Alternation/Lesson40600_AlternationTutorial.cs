/*
 * Defines the alternation tutorial: metadata and two ordered text panels on the `|` operator and
 * its low precedence, with no input text or expected matches.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter06_Alternation
{
    public sealed class Lesson40600_AlternationTutorial : RegexLessonStrategyBase
    {
        /// <summary>
        /// The array holds 40504, the id of the non-boundary challenge, which links the last
        /// anchors lesson to this one.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            40600,
            "Alternation",
            "Use alternation to express either/or matching without duplicating patterns.",
            LessonCategory.RegexAlternation,
            2,
            new[] { 40504 },
            new[] { "regex", "tutorial", "alternation" },
            3,
            null,
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 26);

        /// <summary>
        /// The second panel defers grouping to Chapter 7, where lesson 40702 limits `|` to one
        /// segment by using parentheses.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                "Either / or",
                "`A|B` matches either `A` or `B`. The `|` is read as \"or\". `cat|dog` matches either word."),
            new TutorialPanel(
                "Watch the precedence",
                "Alternation has *low* precedence. `cat|dogs` is read as `cat` OR `dogs`, not `cat` then `dog` then optional `s`. When you want to limit the scope of an `|`, you'll need a group — covered in Chapter 7."),
        };
    }
}
