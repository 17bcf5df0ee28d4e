/*
 * Defines the opening tutorial lesson of the JavaScript track. Its metadata gives id 30001, lesson
 * number 1, no prerequisites and the Tutorial kind. BuildAttempt returns an attempt that carries
 * only reading panels. No exercise is built, so the Random argument is never read and every
 * attempt is identical. Lesson30002 names 30001 as its prerequisite, so changing this id breaks
 * that link.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

using SyleZa.Business.Domain.Lessons;

/// <summary>Introduces what this track covers and how the editor works.</summary>
public sealed class Lesson30001_WelcomeToJavaScript : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30001,
        Title: "Welcome to the JavaScript track",
        Description: "Learn Welcome to the JavaScript track with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: Array.Empty<int>(),
        Tags: new[] { "welcome", "javascript", "tutorial" },
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The instructions array is empty because a tutorial has nothing to solve; it is passed
        // positionally as Instructions below.
        string[] instructions = Array.Empty<string>();
        // The variable is named steps but is handed over as Hints; it stays empty for the same
        // reason, so the attempt carries no hints.
        string[] steps = Array.Empty<string>();
        // CodeTemplate and TestCode are empty strings and the unnamed dictionary is empty, because
        // nothing here is graded. The three TutorialPanel entries use the two-argument form, a
        // title and a body with no code sample, and they sit in the array in the order written.
        return new BuiltAttempt(
            Instructions: instructions,
            Hints: steps,
            CodeTemplate: string.Empty,
            TestCode: string.Empty,
            new Dictionary<string, object?>(),
            TutorialContent: new[]
            {
                new TutorialPanel("Why JavaScript", "JavaScript is the language of the web — every browser ships an engine for it. Beyond browsers, the same language drives Node.js servers, build tooling, mobile apps (React Native), desktop apps (Electron), and embedded automation. Learning JS unlocks a lot of places where code can run, from a travel dashboard to a tiny automation script."),
                new TutorialPanel("Where your code runs", "When you click **Run** or **Submit**, the platform executes your JavaScript in two places: a Node sandbox on the server and a QuickJS WebAssembly runtime in your browser. Both speak the same ECMAScript — that's why this curriculum stays away from Node-only APIs (`require`, `process`, the filesystem). Stick to standard JavaScript and the same code can pass on either side."),
                new TutorialPanel("What you'll learn", "You will start with small building blocks: variables and types, operators, control flow, functions and closures, arrays, the essential array methods (`map` / `filter` / `reduce`), objects, classes, modules, errors, Promises, and `async` / `await`. Do not worry about the whole list yet; each lesson adds one idea when you need it."),
            });
    }
}
