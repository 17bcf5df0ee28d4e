/*
 * Presents the third C tutorial, which walks through the starter program every challenge opens
 * with. Its metadata chains it after 80001. BuildTutorial returns three fixed panels, and the
 * first one carries MinimalCScaffold as its code sample. TutorialIntroduced lists the keywords and
 * the header that this scaffold uses.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00_Welcome;

/// <summary>
/// Third lesson — explains the visible scaffold the learner sees in every editor tab.
/// </summary>
public sealed class Lesson80002_StarterScaffold : CLessonStrategyBase
{
    /// <summary>
    /// Tags adds scaffold to the shared c, tutorial and welcome tags. Prerequisites names 80001,
    /// and LessonNumber is 3, one more than the tour it follows.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80002,
            Title: "The starter scaffold",
            Description: "Understand the starter program shape so early challenges feel familiar, not scary.",
            Category: LessonCategory.CWelcome,
            Difficulty: 1,
            Prerequisites: new[] { 80001 },
            Tags: new[] { "c", "tutorial", "welcome", "scaffold" },
            EstimatedMinutes: 4,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 3);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "What you start with",
                Body:
                    "Every C Challenge opens with a small scaffold so you don't have to retype the boilerplate. We give "
                    + "you the include, the `main` function, and a marker comment where your code goes. You fill in the "
                    + "marker. The scaffold around it is yours to edit later, but for the first chapter you can leave it alone.",
                Code: MinimalCScaffold),
            new TutorialPanel(
                Heading: "Reading the scaffold",
                Body:
                    "`#include <stdio.h>` pulls in the standard I/O header — that's where `printf` lives. "
                    + "`int main(void) { ... }` is the entry point — every C program has exactly one. The `return 0;` at the "
                    + "bottom says 'the program finished successfully'; you'll see why that matters when we talk about exit "
                    + "codes in Chapter 3."),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** for one last tutorial — how grading works."),
        };

    /// <summary>
    /// Lists int, return and void as keywords and stdio.h as the header, the same tokens the second
    /// panel explains line by line. If MinimalCScaffold or that panel text changes, this list has
    /// to be kept in step with it. It is the only tutorial in these files that overrides
    /// TutorialIntroduced.
    /// </summary>
    protected override ClangLessonIntroduced TutorialIntroduced =>
        ClangLessonIntroduced.Of(
            keywords: new[] { "int", "return", "void" },
            headers: new[] { "stdio.h" });
}
