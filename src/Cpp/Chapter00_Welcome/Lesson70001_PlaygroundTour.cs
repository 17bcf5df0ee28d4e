/*
 * Defines the second welcome tutorial, which explains the editor, the run button, the standard
 * picker and the in-browser compile option in five ordered panels. Its metadata requires 70000
 * first, and lesson 70002 in turn requires this one, so the welcome lessons keep a fixed order.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00_Welcome;

public sealed class Lesson70001_PlaygroundTour : CppLessonStrategyBase
{
    /// <summary>
    /// LessonNumber 2 follows the LessonNumber 1 of 70000. Id and Prerequisites together set where
    /// this lesson sits in the chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70001,
        Title: "Tour of the playground",
        Description: "Take a quick playground tour so you know where to write code, run it, and read feedback confidently.",
        Category: LessonCategory.CppWelcome,
        Difficulty: 1,
        Prerequisites: new[] { 70000 },
        Tags: new[] { "cpp", "tutorial", "welcome" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 2);

    /// <summary>
    /// Builds the panels as a collection expression, so each call returns a new list with the same
    /// content. The learner reads the panels in list order, so their order here is the reading
    /// order.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new TutorialPanel(
            Heading: "The editor",
            Body: "You write C++ in the Monaco editor, the same editor engine used by VS Code. Useful shortcuts: `Ctrl+S` saves, `Ctrl+Enter` runs, and `Ctrl+/` toggles a comment on the selected line."
        ),
        new TutorialPanel(
            Heading: "The run button",
            Body: "Press **Run** to compile and execute your program. `stdout` is normal printed output; `stderr` is where compiler or runtime errors usually appear. Both show in the output panel."
        ),
        new TutorialPanel(
            Heading: "The standard picker",
            Body: "The dropdown chooses which C++ standard the compiler should accept. Most lessons start on C++17. Historical-evolution lessons lock the picker so you can feel exactly what changed between versions."
        ),
        new TutorialPanel(
            Heading: "In-browser vs server",
            Body: "**In-browser compile** runs Clang through WebAssembly on your machine. That means the same compiler feedback without a server round-trip. Toggle it off when you want the hosted path."
        ),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** for the scaffold tour."
        )
    ];
}
