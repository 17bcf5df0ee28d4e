/*
 * Defines the opening tutorial of the C track as a lesson strategy. A fixed metadata record
 * identifies the lesson and places it in the sequence. BuildTutorial supplies four panels: what C
 * is, why it is taught, which standards exist, and a pointer onward. BuildTutorial never reads its
 * rng argument, so every call yields the same panels in the same order. The lesson has no tasks,
 * hints or assertions, only text.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00_Welcome;

/// <summary>
/// First lesson of the C path. Just a tutorial: explains what C is and why beginners ever
/// learn it. No code, no assertions. The next tutorial in the chapter
/// (lesson 80001) walks the playground UI itself.
/// </summary>
public sealed class Lesson80000_WhatIsC : CLessonStrategyBase
{
    /// <summary>
    /// The property initializer builds this record once per instance, and every read returns that
    /// same object. Prerequisites is empty, which makes this the only lesson among these files with
    /// nothing before it. Lesson 80001 names this Id as its prerequisite, so changing Id here means
    /// changing that list too. LessonNumber follows the pattern these files use, Id minus 79999, so
    /// 80000 gives 1 and 80009 gives 10. Kind is Tutorial, which matches this class supplying only
    /// tutorial panels.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80000,
            Title: "What is C?",
            Description: "Meet C, the language behind many apps and devices, and why learning it gives you super-clear coding foundations.",
            Category: LessonCategory.CWelcome,
            Difficulty: 1,
            Prerequisites: Array.Empty<int>(),
            Tags: new[] { "c", "tutorial", "welcome" },
            EstimatedMinutes: 4,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 1);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "The language under many systems",
                Body:
                    "**C** is the language most operating systems, language runtimes, and embedded firmware are written in. "
                    + "Linux, the Python interpreter, the JavaScript engine in your browser, the firmware on your router — all C. "
                    + "It is small, fast, and gives you exact control over what the hardware does. That control is powerful, "
                    + "but it also means the programmer has to be careful."),
            new TutorialPanel(
                Heading: "Why we teach it here",
                Body:
                    "Learning C teaches you what every higher-level language is hiding from you: where bytes live, who owns "
                    + "them, what 'undefined behavior' actually means. Even if you spend most of your time in Python, C#, or "
                    + "JavaScript, the mental model you build in C helps when performance, memory, or strange bugs need a "
                    + "closer look."),
            new TutorialPanel(
                Heading: "Standards: language versions",
                Body:
                    "C has gone through five major standards since it was first standardised in 1989. A **standard** is a "
                    + "published version of the language, like C89, C99, C11, C17, or C23. Most lessons use **C17**. The "
                    + "historical-evolution chapter switches standards on purpose so you can see which features arrived when."),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** for a one-minute tour of the playground."),
        };
}
