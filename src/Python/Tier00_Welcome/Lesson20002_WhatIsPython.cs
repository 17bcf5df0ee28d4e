/*
 * Builds the second welcome tutorial. It has three panels: what Python is, how indentation forms
 * blocks, and what the track covers. There is no task or grader. BuildAttempt returns the panels
 * with empty steps, hints, stub, tests and context.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier00_Welcome;

public sealed class Lesson20002_WhatIsPython : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The second panel attaches a Python snippet through the Code and CodeLanguage named
        // arguments. The snippet's function body is indented four spaces, which matches the rule
        // the panel text states, so any edit to the snippet must keep that indentation.
        var panels = new[]
        {
            new TutorialPanel("What Python is",
                "Python is a **general-purpose, dynamically-typed** language. \"Dynamically-typed\" means you don't have to declare what kind of value a variable holds — the language figures it out at runtime. It's used for web apps, data science, machine learning, automation, scripting, and countless other things."),
            new TutorialPanel("What Python looks like",
                "Python uses **indentation** (whitespace) to group blocks. There are no curly braces. A block opens with a colon at the end of the line, then the body is indented by 4 spaces.",
                Code: "def greet(name):\n    print(\"Hello, \" + name)\n\ngreet(\"world\")", CodeLanguage: "python"),
            new TutorialPanel("What we're going to do",
                "Over the coming lessons you'll learn variables, operators, control flow, functions, collections, classes, inheritance, exceptions, decorators, comprehensions, generators, async/await, and Python-specific idioms. By the end you'll be able to read and write real Python codebases."),
        };
        // This uses the same empty-attempt shape as lesson 20001: no steps, hints, stub, test
        // source or context values, only panels.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty,
            new Dictionary<string, object?>(), panels);
    }

    /// <summary>
    /// The int array { 20001 } points back to the welcome lesson, and ordering 2 places this lesson
    /// directly after it.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        20002,
        "What is Python?",
        "Take a friendly tour of What is Python? so you understand what you will do next and why it matters.",
        LessonCategory.Welcome,
        1,
        new[] { 20001 },
        new[] { "welcome", "python", "tutorial" },
        4,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.CPython,
        2,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
