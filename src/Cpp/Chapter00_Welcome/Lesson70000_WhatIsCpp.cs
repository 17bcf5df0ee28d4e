/*
 * Defines the opening tutorial of the C++ track. Its metadata places it first in the welcome
 * category with no prerequisites, and it shows four text panels in order. It has no grading plan:
 * it is a Tutorial kind on the ClangCpp runtime. The next lesson lists its Id, 70000, as its only
 * prerequisite.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00_Welcome;

public sealed class Lesson70000_WhatIsCpp : CppLessonStrategyBase
{
    /// <summary>
    /// Metadata is built once per instance. Id 70000 is the value that lesson 70001 names in its
    /// Prerequisites, so changing it here breaks that chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70000,
        Title: "What is C++?",
        Description: "Get the big picture of what C++ is and why people still choose it to build fast, powerful software.",
        Category: LessonCategory.CppWelcome,
        Difficulty: 1,
        Prerequisites: Array.Empty<int>(),
        Tags: new[] { "cpp", "tutorial", "welcome" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 1);

    /// <summary>
    /// Returns the same four panels on every call, in display order. The last panel only sends the
    /// learner on to the playground tour.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new TutorialPanel(
            Heading: "C, plus tools for bigger programs",
            Body: "**C++** started as a way to keep C's speed and hardware control while adding better tools for organizing big programs. Those tools include classes, templates, lambdas, ranges, concepts, and a large standard library. You will not learn all of that at once. This track starts small, then adds each idea when you have a reason to use it."
        ),
        new TutorialPanel(
            Heading: "Why we teach C alongside it",
            Body: "C++ inherited a lot from C, but modern C++ often chooses safer shapes. The C track shows raw pointers, manual memory, and `printf`; the C++ track shows `std::string`, `std::vector`, references, and RAII. When the lessons cross-link, compare the two routes like maps of the same terrain: what stayed, what changed, and why."
        ),
        new TutorialPanel(
            Heading: "Standards: language versions",
            Body: "A **standard** is a published version of the language, like C++17, C++20, or C++23. Most lessons use **C++17** because it is common in real projects. Later lessons lock to newer standards when the feature you are learning only exists there."
        ),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** for the playground tour."
        )
    ];
}
