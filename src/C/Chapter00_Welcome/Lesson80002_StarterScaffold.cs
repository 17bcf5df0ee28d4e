using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00_Welcome;

/// <summary>
/// Third lesson — explains the visible scaffold the learner sees in every editor tab.
/// </summary>
public sealed class Lesson80002_StarterScaffold : CLessonStrategyBase
{
    /// <summary>
    /// This is the third welcome tutorial, after 80001 in the prerequisite chain. Its first panel
    /// shows MinimalCScaffold as source, so whatever that scaffold contains is what the learner
    /// sees here. The second panel's explanation of the include, main and return 0 has to stay in
    /// line with that scaffold.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            guid: 80002,
            title: "The starter scaffold",
            introduction: "Understand the starter program shape so early challenges feel familiar, not scary.",
            category: LessonCategory.CWelcome,
            orderIndex: 1,
            prerequisiteLessonIds: new[] { 80001 },
            tags: new[] { "c", "tutorial", "welcome", "scaffold" },
            maxSubmissionsPerDay: 4,
            runtime: LessonGradingRuntime.ClangC,
            kind: LessonKind.Tutorial,
            mainMethodExpectedStartRow: 3);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                heading: "What you start with",
                body:
                    "Every C Challenge opens with a small scaffold so you don't have to retype the boilerplate. We give "
                    + "you the include, the `main` function, and a marker comment where your code goes. You fill in the "
                    + "marker. The scaffold around it is yours to edit later, but for the first chapter you can leave it alone.",
                source: MinimalCScaffold),
            new TutorialPanel(
                heading: "Reading the scaffold",
                body:
                    "`#include <stdio.h>` pulls in the standard I/O header — that's where `printf` lives. "
                    + "`int main(void) { ... }` is the entry point — every C program has exactly one. The `return 0;` at the "
                    + "bottom says 'the program finished successfully'; you'll see why that matters when we talk about exit "
                    + "codes in Chapter 3."),
            new TutorialPanel(
                heading: "Next",
                body:
                    "Click **Continue** for one last tutorial — how grading works."),
        };

    /// <summary>
    /// This records int, return and void as keywords, and stdio.h as an include, first introduced
    /// in this tutorial. These are exactly the items the scaffold panel explains.
    /// </summary>
    protected override ClangLessonIntroduced TutorialIntroduced =>
        ClangLessonIntroduced.Of(
            keywords: new[] { "int", "return", "void" },
            includes: new[] { "stdio.h" });
}
