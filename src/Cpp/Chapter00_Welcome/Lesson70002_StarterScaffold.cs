/*
 * Defines the third welcome tutorial, which shows the starter file that C++ challenges open with.
 * Unlike the two earlier tutorials, it attaches code to a panel. It also overrides
 * TutorialIntroduced to declare the header and keywords this lesson first presents.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00_Welcome;

public sealed class Lesson70002_StarterScaffold : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70002,
        Title: "The starter scaffold",
        Description: "Understand the starter file so each new challenge feels familiar instead of overwhelming.",
        Category: LessonCategory.CppWelcome,
        Difficulty: 1,
        Prerequisites: new[] { 70001 },
        Tags: new[] { "cpp", "tutorial", "welcome", "scaffold" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 3);

    /// <summary>
    /// The first panel carries MinimalCppScaffold as its Code. The scaffold text shown here
    /// therefore comes from that one member, not from a copy in this file.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new TutorialPanel(
            Heading: "What you start with",
            Body: "Every C++ Challenge opens with a small scaffold so you can focus on the new idea. It includes `<iostream>` for `std::cout`, declares `int main()` as the entry point, and leaves a marker where your code goes.",
            Code: MinimalCppScaffold
        ),
        new TutorialPanel(
            Heading: "Why std:: stays visible",
            Body: "We do not use `using namespace std;` in the scaffold. Keeping the `std::` prefix visible shows which names come from the standard library and which names you created. Many production codebases follow the same rule."
        ),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** for grading semantics."
        )
    ];

    /// <summary>
    /// Lists iostream and the keywords int and return as introduced here. These match the
    /// scaffold's include, its main signature and its return statement.
    /// </summary>
    protected override ClangLessonIntroduced TutorialIntroduced => ClangLessonIntroduced.Of(
        headers: new[] { "iostream" },
        keywords: new[] { "int", "return" }
    );
}
