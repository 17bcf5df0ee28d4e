/*
 * Defines the fourth Welcome tutorial, which depends on 30003 and explains engines and the event
 * loop. Its metadata gives five estimated minutes and adds the tag "engines". Its BuildAttempt
 * ignores the Random argument and returns only tutorial panels, with empty instructions, hints,
 * template, test code and dictionary.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

using SyleZa.Business.Domain.Lessons;

/// <summary>How JavaScript runs: engines + event loop.</summary>
public sealed class Lesson30004_HowJavaScriptRuns : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30004,
        Title: "How JavaScript runs (engines + the event loop)",
        Description: "Learn How JavaScript runs (engines + the event loop) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 30003 },
        Tags: new[] { "welcome", "javascript", "tutorial", "engines" },
        EstimatedMinutes: 5,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 4,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The first panel body embeds "\n\n" and "\n- " sequences so the engine list becomes
        // separate paragraphs and bullet lines in the markdown-style text. The second panel is the
        // only one here with a code sample. Its comments give the output order start, end, timer
        // fired, because setTimeout with a 0 ms delay still queues its callback until the current
        // synchronous code finishes. The second and third panels point ahead to Tier 13 for
        // Promises and async/await, so renumbering that tier would leave these bodies stale.
        return new BuiltAttempt(
            Instructions: Array.Empty<string>(),
            Hints: Array.Empty<string>(),
            CodeTemplate: string.Empty,
            TestCode: string.Empty,
            new Dictionary<string, object?>(),
            TutorialContent: new[]
            {
                new TutorialPanel("Engines: V8, SpiderMonkey, JavaScriptCore, QuickJS", "A JavaScript **engine** is the program that actually runs your code. The major ones:\n\n- **V8** — built by Google for Chrome; powers Node.js, Deno, Electron, and Edge.\n- **SpiderMonkey** — Mozilla's engine, powers Firefox.\n- **JavaScriptCore (Nitro)** — Apple's engine, powers Safari and React Native (iOS).\n- **QuickJS** — a small embeddable engine that can run inside another program (or in your browser via WebAssembly — that's exactly how SyleZa grades your code offline).\n\nEngines compile your source to bytecode (and often to native machine code via JIT) on the fly. You don't compile JavaScript ahead of time the way you do with C# — the engine does it as your script loads."),
                new TutorialPanel("Single-threaded, with a queue", "JavaScript runs on **one thread**. Every function call goes onto a single **call stack**; when the stack is empty the engine looks at a queue of pending tasks (timers, promises, events) and pulls the next one. This is the **event loop**.\n\nPractical consequence: a long synchronous loop blocks everything else (UI freezes, timers wait). That's why I/O in JavaScript is almost always **asynchronous** — `fetch`, file reads, database calls — they hand off the work and let the event loop continue, then resume via a Promise (which we'll cover in Tier 13).", "console.log(\"start\");\nsetTimeout(() => console.log(\"timer fired\"), 0);\nconsole.log(\"end\");\n// Output order: start, end, timer fired\n// Even with 0ms, setTimeout queues for after the current stack drains.", "javascript"),
                new TutorialPanel("Why this matters for lessons", "Most lessons in this track are synchronous — student code runs top-to-bottom and tests check the result. But once you reach Tier 13 you'll see `async`/`await` and Promises. The single-threaded model is the reason those exist: you never block the engine; you yield control back to the event loop and resume when the work finishes."),
            });
    }
}
