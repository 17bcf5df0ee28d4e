/*
 * Supplies the opening tutorial of the welcome tier. Metadata marks it as a Tutorial with no
 * prerequisites, so it heads the unlock chain. BuildAttempt returns four fixed reading panels in
 * place of instructions, tests or a starter, so every attempt shows the same content and there is
 * nothing to grade.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome;

/// <summary>
/// First lesson in the SyleZa arc — explains the platform, the
/// Tutorial-vs-Challenge card system that lets us mix reading lessons in
/// alongside the existing graded track without breaking anything, and how
/// the sidebar / progress / locks work. Read-only (no submit) — completed
/// by clicking "Continue".
/// </summary>
public sealed class Lesson001_WelcomeToSyleZa : LessonStrategyBase
{
    /// <summary>
    /// An empty Prerequisites array makes Id 1 the root of the chain: Lesson 2 lists { 1 }, and
    /// each later welcome lesson lists the one before it. The unnamed Array.Empty&lt;string&gt;()
    /// binds by position to the parameter after EstimatedMinutes. C# allows that only while every
    /// named argument before it sits in its declared position, so reordering those named arguments
    /// would stop this compiling.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 1,
        Title: "Welcome to SyleZa",
        Description: "Your starting point: how SyleZa lessons work, what Tutorials vs Challenges mean, and how to move through the C# track.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: Array.Empty<int>(),
        Tags: new[] { "welcome", "tutorial", "onboarding" },
        EstimatedMinutes: 3,
        Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The panels appear in array order, from the greeting to the Continue prompt. Each gives
        // only Heading and Body, with no code listing or editor snippet. Bold and inline code are
        // written as ** and backtick markup inside the strings.
        var panels = new[]
        {
            new TutorialPanel(
                Heading: "Welcome aboard!",
                Body:
                    "SyleZa is a learning platform for building real things with code. The C# track you are starting now will take you from never having written a line of C# to writing classes, methods, async code, and beyond.\n\n" +
                    "We assume **zero prior knowledge** for these first six lessons. After Tier 0 the lessons get progressively harder, but each one builds on the previous one so you always have a route forward."),

            new TutorialPanel(
                Heading: "Two kinds of lessons",
                Body:
                    "You'll see two badges in the sidebar:\n\n" +
                    "**T (Tutorial)** — like this one. You read, optionally try things in the editor, then click **Continue** to mark it complete. There's no test to pass.\n\n" +
                    "**C (Challenge)** — write code, click **Submit**, and the platform runs hidden tests. Pass all tests to mark the lesson complete and unlock the next one. Each Challenge attempt is randomized, so the goal is to understand what the code does, not memorize one exact answer."),

            new TutorialPanel(
                Heading: "How to navigate",
                Body:
                    "The sidebar on the left lists every lesson grouped by topic. The progress badge at the top (`X / Y`) shows how many lessons you've completed.\n\n" +
                    "Locked lessons (with a lock icon) are waiting on prerequisites — finish the lesson(s) they depend on and they'll unlock automatically.\n\n" +
                    "When you're stuck on a Challenge, the **Show hints** button reveals progressive nudges. And if you submit something common-but-wrong (like leaving the template empty), the platform will explain what to try instead — not just say `FAIL`."),

            new TutorialPanel(
                Heading: "Ready?",
                Body:
                    "Click **Continue** below to mark this tutorial complete. Then move on to **Lesson 2 — What is C#?** in the sidebar.")
        };

        // The five leading arguments fill the slots a Challenge uses for instructions, hints,
        // starter code, test body and the parameter dictionary (compare Lesson106_VarChar).
        // Leaving them empty means the attempt carries only TutorialContent.
        return new BuiltAttempt(
            Array.Empty<string>(),
            Array.Empty<string>(),
            string.Empty,
            string.Empty,
            new Dictionary<string, object>(),
            TutorialContent: panels);
    }
}
