/*
 * Describes the second C tutorial, a tour of the playground controls. Its metadata links it after
 * 80000, and BuildTutorial returns five fixed panels: the editor, the run button, the standard
 * picker, in-browser versus server compilation, and a pointer onward. The rng argument is not
 * used, so the panels never vary between calls. The panel text hard-codes keyboard shortcuts,
 * control labels such as C standard and In-browser compile, and the default standard C17. If the
 * playground UI changes, these strings must be edited by hand to match.
 */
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
    /// Prerequisites holds exactly 80000, which places this tour right after the What is C
    /// tutorial. Lesson 80002 in turn lists 80001 as its own prerequisite, so removing or
    /// renumbering this lesson breaks that chain at both ends. LessonNumber 2 follows the Id minus
    /// 79999 pattern its neighbours use. Category stays CWelcome like the other Chapter 0 lessons.
    /// Runtime is ClangC even though a tutorial has no code to grade, as every lesson in these
    /// files sets it.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80001,
            Title: "Tour of the playground",
            Description: "Take a quick tour so you can write, run, and test C code with confidence.",
            Category: LessonCategory.CWelcome,
            Difficulty: 1,
            Prerequisites: new[] { 80000 },
            Tags: new[] { "c", "tutorial", "welcome" },
            EstimatedMinutes: 4,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 2);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "The editor",
                Body:
                    "You write your code in the **Monaco editor** on the left. It has the same syntax highlighting and "
                    + "autocomplete as VS Code because it uses the same editor engine. Keyboard shortcuts: `Ctrl+S` "
                    + "to save, `Ctrl+Enter` to run, `Ctrl+/` to toggle a comment."),
            new TutorialPanel(
                Heading: "The run button",
                Body:
                    "Press **Run** in the toolbar to compile and execute your program. `stdout` is normal printed output, "
                    + "`stderr` is where errors usually appear, and the exit code shows whether the program finished "
                    + "successfully."),
            new TutorialPanel(
                Heading: "The standard picker",
                Body:
                    "The dropdown labelled **C standard** lets you choose which version of C the compiler should accept. "
                    + "Most lessons leave you on **C17**, but lessons in the historical-evolution chapter lock the picker "
                    + "to a specific older or newer standard so you can feel what changed."),
            new TutorialPanel(
                Heading: "In-browser vs server",
                Body:
                    "The toggle marked **In-browser compile** runs Clang directly in your browser via WebAssembly — same "
                    + "compiler, same output, no round-trip to a server. This is useful on a slow connection or when you "
                    + "want fast local feedback. Leave it off and submissions go through hosted Clang."),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** for the scaffold tour — what every lesson starts with."),
        };
}
