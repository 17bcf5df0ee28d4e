/*
 * Defines the second welcome-tier tutorial, which introduces the language and shows a Hello World
 * listing. Metadata chains it after Lesson 1 and marks it as a Tutorial. BuildAttempt returns four
 * constant panels with no tests, hints or starter, so every attempt is identical and nothing is
 * graded.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome;

/// <summary>
/// Lesson 2 — what C# is and what it's used for, with a Hello World preview so
/// the new reader sees the shape of a C# program before Lesson 3 dissects it.
/// </summary>
public sealed class Lesson002_WhatIsCSharp : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites { 1 } keeps this lesson locked until Lesson 1 is complete, and Lesson 3 in
    /// turn lists { 2 }. As in Lesson 1, the bare Array.Empty&lt;string&gt;() is positional and
    /// lands in the slot after EstimatedMinutes, so the named arguments ahead of it must keep their
    /// declared order.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 2,
        Title: "What is C#?",
        Description: "Meet C# — what it's used for, what the code looks like, and why millions of developers (and game makers) rely on it.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 1 },
        Tags: new[] { "welcome", "tutorial", "history" },
        EstimatedMinutes: 4,
        Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Only the second panel supplies Code, tagged with CodeLanguage "csharp". That listing is
        // a single string joined from pieces that each end in \n, with the indentation typed as
        // literal spaces. Adding a line therefore means adding another concatenated piece with its
        // own \n. The escaped \" sequences produce the quotes around Hello, World! in the
        // displayed code.
        var panels = new[]
        {
            new TutorialPanel(
                Heading: "What is C#?",
                Body:
                    "C# (pronounced \"see sharp\") is a programming language created at Microsoft in the early 2000s. It's used to build everything from games (Unity), to web servers (ASP.NET), to desktop apps, to phone apps, to cloud services, to machine-learning pipelines.\n\n" +
                    "It's **statically typed** — the compiler checks every operation makes sense BEFORE your code runs. That sounds annoying when you're starting out, but it catches a huge class of bugs for you.\n\n" +
                    "It's **object-oriented** but also borrows useful ideas from functional programming. You'll see what those words mean in later lessons; for now, just know C# is comfortable with both styles."),

            new TutorialPanel(
                Heading: "Your first program (probably)",
                Body:
                    "This is the classic \"Hello World\" program. Don't worry about understanding every word yet — we'll break it down piece by piece in the next few lessons. Just get a feel for the **shape** of C# code:",
                Code:
                    "using System;\n\n" +
                    "public class Program\n" +
                    "{\n" +
                    "    public static void Main()\n" +
                    "    {\n" +
                    "        Console.WriteLine(\"Hello, World!\");\n" +
                    "    }\n" +
                    "}",
                CodeLanguage: "csharp"),

            new TutorialPanel(
                Heading: "What you should notice",
                Body:
                    "Three things are worth pointing at right now:\n\n" +
                    "**1. Curly braces `{ }`** group blocks of code together. Every `class`, `method`, `if`, and `for` you see will be wrapped in them.\n\n" +
                    "**2. Semicolons `;`** end statements. C# uses them like English uses periods.\n\n" +
                    "**3. Indentation is for humans, not the compiler.** C# doesn't care about your whitespace (unlike Python), but indenting consistently makes your code readable. Stick to 4 spaces."),

            new TutorialPanel(
                Heading: "On to the structure",
                Body:
                    "Now that you've seen what C# looks like, the next lesson breaks down what a **class** is — the outermost wrapper around almost every piece of C# code you'll write."),
        };

        // Uses the same empty Challenge slots as Lesson 1: no instructions, hints, starter, test
        // body or parameters, only the panels.
        return new BuiltAttempt(
            Array.Empty<string>(),
            Array.Empty<string>(),
            string.Empty,
            string.Empty,
            new Dictionary<string, object>(),
            TutorialContent: panels);
    }
}
