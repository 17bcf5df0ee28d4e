/*
 * Sets up the last Chapter 0 tutorial, which tells the learner what happens after Submit:
 * compilation under the lesson's locked standard, a run with captured output, and an assertion
 * check whose rows start with PASS, FAIL or ERROR. The class itself grades nothing. Its metadata
 * orders it after 80002, and BuildTutorial returns four fixed panels, ignoring rng. The prefixes
 * and the Hints accordion appear only as prose in the panels, so that wording has to be updated by
 * hand if the behaviour it describes changes.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00_Welcome;

/// <summary>
/// Fourth and final lesson of Chapter 0 — explains what <c>Submit</c> actually does so the
/// rest of the curriculum is unsurprising.
/// </summary>
public sealed class Lesson80003_HowGradingWorks : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 80002, and the first foundations lesson, 80004, names this Id, so this
    /// record is the hand-off from the CWelcome category to CFoundations. LessonNumber 4 keeps the
    /// count running into the next chapter instead of restarting. The grading tag is added to the
    /// shared tags.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80003,
            Title: "How grading works",
            Description: "See what happens after Submit so feedback messages feel useful and actionable.",
            Category: LessonCategory.CWelcome,
            Difficulty: 1,
            Prerequisites: new[] { 80002 },
            Tags: new[] { "c", "tutorial", "welcome", "grading" },
            EstimatedMinutes: 4,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 4);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "What happens when you press Submit",
                Body:
                    "When you press **Submit**, the runner ships your source to Clang under the lesson's locked standard, "
                    + "links it with WASI's libc, and runs the resulting program with stdout/stderr captured. Then a small "
                    + "assertion engine compares what your program did to what the lesson expected."),
            new TutorialPanel(
                Heading: "PASS, FAIL, ERROR",
                Body:
                    "Every row in the output starts with one of three prefixes. **PASS:** means that assertion was "
                    + "satisfied. **FAIL:** means the assertion ran but didn't match — usually a wrong output value. "
                    + "**ERROR:** means something blew up before the assertion could even run — usually a compile error "
                    + "or a runtime crash. All three are clickable; click any row to jump to the line of source it points at."),
            new TutorialPanel(
                Heading: "Hints, not solutions",
                Body:
                    "Below the editor there's a **Hints** accordion. The first hint nudges you in the right direction; "
                    + "later hints get progressively more specific. Reading every hint isn't a sign of failure — "
                    + "it's how you learn. The lesson never shows you the answer outright; that's what the reference "
                    + "solution test suite is for, and you'll only see those after you've solved it yourself."),
            new TutorialPanel(
                Heading: "Ready",
                Body:
                    "Click **Continue** to start Chapter 1 — Hello, world."),
        };
}
