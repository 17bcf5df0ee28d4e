using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00b_Foundations;

/// <summary>
/// First Foundations tutorial — teaches what "output" means before the learner writes their
/// first <c>std::cout &lt;&lt; "..."</c> line.
/// </summary>
public sealed class Lesson70004_WhatIsOutput : CppLessonStrategyBase
{
    /// <inheritdoc />
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "What programs do",
            Body: "A program is a sequence of instructions the computer follows. On its own, that work is invisible — " +
                  "values move around inside memory, but the screen stays blank. If a program is going to be useful to " +
                  "a human, it has to **show** something somewhere. The most basic way to do that is to **print** text: " +
                  "write characters out where you can see them."),
        new TutorialPanel(
            Heading: "Where the text appears: standard output",
            Body: "When a C++ program prints text, the text goes to a place called **standard output** — often shortened to `stdout`. " +
                  "On your laptop, `stdout` is usually a terminal window. In this playground, `stdout` is the output panel below the " +
                  "editor: every line your program prints appears there. If your program never prints anything, the output panel stays " +
                  "empty even though the program ran."),
        new TutorialPanel(
            Heading: "A taste of what's coming",
            Body: "The code below is the kind of one-liner that produces output. Don't worry about what every piece means yet — " +
                  "the next few tutorials will explain `\"...\"`, `\\n`, and the `std::cout << ...` pattern one at a time. For now: " +
                  "when this program runs, the word **Hello!** appears in the output panel.",
            Code:
"""
#include <iostream>

int main() {
    std::cout << "Hello!\n";
    return 0;
}

"""),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** to learn what `\"Hello!\"` actually is — a **string**."),
    };

    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 70004,
        Title: "What is output?",
        Description: "Learn where printed text appears so you can connect your code to what users actually see.",
        Category: LessonCategory.CppFoundations,
        Difficulty: 1,
        Prerequisites: [70003],
        Tags: ["cpp", "tutorial", "foundations", "output"],
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 5,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
