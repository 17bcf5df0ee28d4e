/*
 * Builds the third welcome tutorial. It explains that a .py file is itself the program, how
 * definitions differ from top-level statements, and why top-level output runs before grading. Like
 * the other tutorials it returns panels only, with empty steps, hints, stub, tests and context.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier00_Welcome;

public sealed class Lesson20003_AnatomyOfAModule : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The final panel says the grader imports the learner's module and then calls a hidden
        // test function. This matches the challenge lessons below, whose run_tests sources look up
        // the learner's names through globals() in the same module.
        var panels = new[]
        {
            new TutorialPanel("A .py file IS the program",
                "Unlike C# or Java, Python has no required `class` or `Main` method. A file like `hello.py` is a **module**. When you run `python hello.py`, Python executes the lines top to bottom."),
            new TutorialPanel("Definitions vs. running code",
                "Lines that say `def name(...):` or `class Name:` **define** something but don't run it. Lines without that prefix run immediately at module load.",
                Code: "# This defines a function but doesn't call it.\ndef shout(text):\n    print(text.upper())\n\n# This runs the function.\nshout(\"hi\")", CodeLanguage: "python"),
            new TutorialPanel("Why this matters",
                "When the grader checks your lesson, it imports your module and then calls a hidden test function. If your code prints something at the top level, that runs **before** the tests do. For most lessons, just defining the requested function is enough."),
        };
        // There is no per-attempt variation: the panels are built from constant strings.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty,
            new Dictionary<string, object?>(), panels);
    }

    /// <summary>
    /// The int array { 20002 } chains this lesson after 20002, and ordering 3 follows that lesson's
    /// ordering 2.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        20003,
        "Anatomy of a Python module",
        "Take a friendly tour of Anatomy of a Python module so you understand what you will do next and why it matters.",
        LessonCategory.Welcome,
        1,
        new[] { 20002 },
        new[] { "welcome", "python", "tutorial", "modules" },
        4,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.CPython,
        3,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
