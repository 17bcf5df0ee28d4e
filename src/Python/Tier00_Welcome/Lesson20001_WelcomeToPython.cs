/*
 * Builds the opening tutorial of the Python track. BuildAttempt returns four read-only text panels
 * and no task, hints, starter code or grader, and Metadata registers the lesson as a Tutorial
 * numbered 20001. Nothing in the attempt depends on the random source, so every attempt shows the
 * same panels.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier00_Welcome;

public sealed class Lesson20001_WelcomeToPython : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Panel bodies use ** for bold and \n\n for paragraph breaks. The last panel names lesson
        // 20002 and its title, so that text must change whenever that lesson's number or title
        // changes.
        var panels = new[]
        {
            new TutorialPanel("Welcome to the Python track!",
                "You're about to learn **Python** from the ground up. We assume zero prior coding experience for the first several lessons."
                + "\n\nEvery lesson is small and focused — read the panel(s), try things in the editor when invited, and click **Continue** or **Submit** when ready."),
            new TutorialPanel("Two kinds of lessons",
                "**T (Tutorial)** — like this one. You read, optionally try things, then click **Continue**."
                + "\n\n**C (Challenge)** — write Python code, click **Submit**, and the grader runs hidden tests. Pass all tests to mark the lesson complete and unlock the next one. Each Challenge is randomized, so you can't memorize an answer — you have to actually understand the code."),
            new TutorialPanel("Online + offline",
                "When you have internet, your Python runs on our **server** (real CPython). Out of signal? Toggle **Run locally (Pyodide)** in the header — your code runs in the browser instead, and your progress queues up. The next time you connect, the server **re-grades your submissions** to confirm them, and you earn the matching skills on your profile."),
            new TutorialPanel("Ready?",
                "Click **Continue** to mark this tutorial done. Then move on to **Lesson 20002 — What is Python?** in the sidebar."),
        };
        // A tutorial attempt has empty steps, hints, stub and test source and an empty context
        // dictionary. Only the sixth argument, the panels array, has content.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty,
            new Dictionary<string, object?>(), panels);
    }

    /// <summary>
    /// The arguments are positional: the lesson number, title, summary, category Welcome, and an
    /// empty int array where later lessons put the number of the lesson before them. The ordering
    /// value 1 near the end equals the lesson number minus 20000, the same pattern every lesson
    /// here follows.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        20001,
        "Welcome to the Python Track",
        "Take a friendly tour of Welcome to the Python Track so you understand what you will do next and why it matters.",
        LessonCategory.Welcome,
        1,
        Array.Empty<int>(),
        new[] { "welcome", "python", "tutorial", "onboarding" },
        3,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.CPython,
        1,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
