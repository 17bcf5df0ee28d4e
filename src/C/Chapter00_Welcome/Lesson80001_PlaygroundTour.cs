using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00_Welcome;

/// <summary>
/// Second lesson — a tour of the editor, the run button, the standard picker, and the
/// in-browser-compile toggle. Tells the learner where each control lives so the rest of
/// the lessons don't need to repeat it.
/// </summary>
public sealed class Lesson80001_PlaygroundTour : CLessonStrategyBase
{
    /// <summary>
    /// This lesson depends on 80000 and is itself the prerequisite of 80002, so it sits second in
    /// the welcome chain even though its orderIndex is also 1. The panels describe parts of the
    /// playground: the editor shortcuts, the Run button, the standard picker and the in-browser
    /// compile toggle. If those controls are renamed or moved, this text has to be updated, because
    /// later lessons do not repeat it. The panels build no code sample and take nothing from rng,
    /// so the content is the same on every load.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            guid: 80001,
            title: "Tour of the playground",
            introduction: "Take a quick tour so you can write, run, and test C code with confidence.",
            category: LessonCategory.CWelcome,
            orderIndex: 1,
            prerequisiteLessonIds: new[] { 80000 },
            tags: new[] { "c", "tutorial", "welcome" },
            maxSubmissionsPerDay: 4,
            runtime: LessonGradingRuntime.ClangC,
            kind: LessonKind.Tutorial,
            mainMethodExpectedStartRow: 2);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                heading: "The editor",
                body:
                    "You write your code in the **Monaco editor** on the left. It has the same syntax highlighting and "
                    + "autocomplete as VS Code because it uses the same editor engine. Keyboard shortcuts: `Ctrl+S` "
                    + "to save, `Ctrl+Enter` to run, `Ctrl+/` to toggle a comment."),
            new TutorialPanel(
                heading: "The run button",
                body:
                    "Press **Run** in the toolbar to compile and execute your program. `stdout` is normal printed output, "
                    + "`stderr` is where errors usually appear, and the exit code shows whether the program finished "
                    + "successfully."),
            new TutorialPanel(
                heading: "The standard picker",
                body:
                    "The dropdown labelled **C standard** lets you choose which version of C the compiler should accept. "
                    + "Most lessons leave you on **C17**, but lessons in the historical-evolution chapter lock the picker "
                    + "to a specific older or newer standard so you can feel what changed."),
            new TutorialPanel(
                heading: "In-browser vs server",
                body:
                    "The toggle marked **In-browser compile** runs Clang directly in your browser via WebAssembly — same "
                    + "compiler, same output, no round-trip to a server. This is useful on a slow connection or when you "
                    + "want fast local feedback. Leave it off and submissions go through hosted Clang."),
            new TutorialPanel(
                heading: "Next",
                body:
                    "Click **Continue** for the scaffold tour — what every lesson starts with."),
        };
}
