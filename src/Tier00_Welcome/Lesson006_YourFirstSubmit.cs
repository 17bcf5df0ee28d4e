/*
 * Defines the sixth welcome-tier tutorial, which describes the Challenge workflow: editor, Submit,
 * hints, the Tests panel and new attempts. Metadata chains it after Lesson 5. BuildAttempt returns
 * five constant panels with no code listings or editor snippet. Its closing panel points onward to
 * Lesson 7 and then Lesson 100.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome;

/// <summary>
/// Lesson 6 — Tier 0 tutorial. Walks through what happens when you click
/// Submit on a Challenge: editor, hints, randomized attempts, what green vs red
/// means. Sets up Lesson 100 (Challenge Hello World).
/// </summary>
public sealed class Lesson006_YourFirstSubmit : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites { 5 } makes this lesson the end of the chain that starts at Lesson 1 with no
    /// prerequisites. The Shape, Runtime and Kind values match the earlier welcome tutorials.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 6,
        Title: "Your First Submit",
        Description: "You're about to write real code for a grade. Here's the editor, Submit button, hints, and what green tests mean.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 5 },
        Tags: new[] { "welcome", "tutorial", "submit" },
        EstimatedMinutes: 5,
        Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Nothing here varies per attempt, even though the panel text tells learners that Challenge
    /// attempts are randomized. That randomization happens in the Challenge lessons' own
    /// BuildAttempt, as in Lesson106_VarChar.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Every panel sets only Heading and Body. The text names specific platform features: the
        // Tests panel with its green, red and blue rows, the New attempt button, and a
        // thirty-minute expiry for submissions. These are plain strings, so any behaviour they
        // describe has to be kept in step by hand.
        var panels = new[]
        {
            new TutorialPanel(
                Heading: "From reading to writing",
                Body:
                    "Everything you've done so far has been reading — no Submit button, no tests, no risk of getting it wrong. Starting with **Lesson 100 — Hello, World!**, that changes. Each lesson gives you instructions, a starter template in the editor, and a Submit button. You write the code that satisfies the instructions and submit it for grading."),

            new TutorialPanel(
                Heading: "Anatomy of a Challenge",
                Body:
                    "When you select a Challenge lesson, you'll see:\n\n" +
                    "**The lesson pane** (right of the sidebar) — title, description, numbered instructions, and a **Show hints** button if you get stuck.\n\n" +
                    "**The editor** — a code editor pre-loaded with a starter template. The template is a skeleton with `// your code here` markers showing where to fill in. You're free to delete, rewrite, or add to it.\n\n" +
                    "**The Submit button** — sends your code to the platform for grading. The hidden test code runs against your submission and reports back which tests passed."),

            new TutorialPanel(
                Heading: "What passing looks like",
                Body:
                    "After you Submit, the **Tests** panel below the editor shows one row per test. Each row is either:\n\n" +
                    "**Green ✓** — that test passed.\n\n" +
                    "**Red ✗** — that test failed, with an explanation of what went wrong.\n\n" +
                    "**Blue (i)** — a *hint*. The platform recognized a common mistake (like leaving the template empty, or putting Console.WriteLine in quotes) and is explaining what to try instead. Hints don't count against you — they're just there to help.\n\n" +
                    "When ALL graded tests are green, the lesson is marked complete and the badge in the sidebar ticks up by one."),

            new TutorialPanel(
                Heading: "Stuck? Use New Attempt",
                Body:
                    "Each Challenge attempt is **randomized** — the lesson might ask you to print \"Hello\" today and \"Howdy\" tomorrow. If you want to try the same lesson with different inputs, click **New attempt** in the lesson pane.\n\nNote that submissions older than 30 minutes expire. If the platform tells you your attempt has expired, just click New attempt and try again with the fresh inputs."),

            new TutorialPanel(
                Heading: "You're (almost) ready",
                Body:
                    "Click **Continue** below, then move on to **Lesson 7 — How real C# files are organized**. It's the last Tier 0 tutorial: a 60-second look at the modern C# file shapes (top-level statements, file-scoped namespaces) so you'll recognise them when you see real-world code, and so you'll know *why* our graded challenges still use a `Solution` wrapper.\n\nAfter that, **Lesson 100 — Hello, World!** is your first Challenge."),
        };

        // As in the other welcome tutorials, the instruction, hint, starter, test-body and
        // parameter slots are empty, and only TutorialContent is supplied.
        return new BuiltAttempt(
            Array.Empty<string>(),
            Array.Empty<string>(),
            string.Empty,
            string.Empty,
            new Dictionary<string, object>(),
            TutorialContent: panels);
    }
}
