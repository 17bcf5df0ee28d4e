/*
 * Defines the third Welcome tutorial, lesson number 3, which depends on 30002 and carries
 * background on history and specifications as text. BuildAttempt builds nothing from its Random
 * argument. It returns an attempt with no instructions, hints, template or tests, plus three plain
 * title-and-body panels.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

using SyleZa.Business.Domain.Lessons;

/// <summary>The history of JavaScript and how EcmaScript specifications evolve.</summary>
public sealed class Lesson30003_WhatIsJavaScript : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30003,
        Title: "What is JavaScript?",
        Description: "Learn What is JavaScript? with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 30002 },
        Tags: new[] { "welcome", "javascript", "tutorial", "history" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 3,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // All three panels use the two-argument TutorialPanel form, so none has a runnable sample.
        // The bodies mark emphasis with double asterisks and inline code with backticks, as the
        // other lessons' panels do, so the strings are markdown-style text. The escaped quotes
        // around the MDN example are C# escapes and reach the reader as ordinary quotes. The third
        // panel promises let, const and === in this track, and the Challenge lessons' test code
        // follows that style, using const and !==.
        return new BuiltAttempt(
            Instructions: Array.Empty<string>(),
            Hints: Array.Empty<string>(),
            CodeTemplate: string.Empty,
            TestCode: string.Empty,
            new Dictionary<string, object?>(),
            TutorialContent: new[]
            {
                new TutorialPanel("Born in a hurry, taken seriously later", "JavaScript was created by Brendan Eich at Netscape in **10 days in 1995** to make web pages interactive — clicks, form validation, animations. The hurried birth left some quirks (`==` coercion, hoisting), but the language has matured into one of the most-used in the world. Modern JavaScript (ES2015 onwards) is a different beast from the 1990s version, with classes, modules, async/await, and a steady annual release cadence."),
                new TutorialPanel("JavaScript vs ECMAScript", "**ECMAScript** is the formal language specification (managed by TC39); **JavaScript** is what people call its implementations. Versions you'll see referenced: ES5 (2009 — pre-modern), ES6 / ES2015 (the big modernization release), then yearly: ES2016, ES2017, ..., ES2024. When MDN says \"this feature is ES2020,\" they mean every modern engine has shipped it for years."),
                new TutorialPanel("Dynamically typed, but not loosely so", "JavaScript is **dynamically typed** — variables hold whatever value you assign. But strict comparisons (`===`), tools like TypeScript, and modern editor tooling make it easy to write JavaScript that behaves predictably. This curriculum teaches the strict / modern style from day one — you'll see `let` and `const` instead of `var`, and `===` instead of `==`."),
            });
    }
}
