/*
 * Defines the last welcome tutorial: three panels that explain what Submit does and how to read
 * PASS, FAIL and ERROR rows. It requires 70002 first, and the first C++ challenge, 70100, names it
 * as its prerequisite.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00_Welcome;

public sealed class Lesson70003_HowGradingWorks : CppLessonStrategyBase
{
    /// <summary>
    /// LessonNumber 4 here is followed by 11 on lesson 70100, so the numbering is not contiguous
    /// across chapters.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70003,
        Title: "How grading works",
        Description: "Learn what Submit does and how to use PASS/FAIL/ERROR messages to improve your code faster.",
        Category: LessonCategory.CppWelcome,
        Difficulty: 1,
        Prerequisites: new[] { 70002 },
        Tags: new[] { "cpp", "tutorial", "welcome", "grading" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 4);

    /// <summary>
    /// The panels are fixed text. The final panel hands off to Chapter 1, which starts with lesson
    /// 70100.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new TutorialPanel(
            Heading: "Submit, compile, run, assert",
            Body: "When you press **Submit**, the runner sends your source to Clang using the lesson's selected standard, links it with libc++, and runs the program while capturing its output. Then an assertion engine compares what your program did with what the lesson asked for."
        ),
        new TutorialPanel(
            Heading: "PASS, FAIL, ERROR",
            Body: "**PASS** means one check matched. **FAIL** means the program ran, but the result was not what the lesson expected. **ERROR** means the compiler or program stopped before the check could finish. Read the row first; if it points to source, click it to jump there."
        ),
        new TutorialPanel(
            Heading: "Ready",
            Body: "Click **Continue** for Chapter 1."
        )
    ];
}
