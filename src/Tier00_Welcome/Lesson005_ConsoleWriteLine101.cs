/*
 * Defines the fifth welcome-tier tutorial on printing with Console.WriteLine. It walks through one
 * call token by token, then gives four panels each pairing a Wrong and a Right example. Metadata
 * chains it after Lesson 4, and BuildAttempt returns nine constant panels. The final panel carries
 * a two-line printing method for the editor along with notes on running it. No tests or hints are
 * produced, so every attempt is identical.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome;

/// <summary>
/// Lesson 5 — Console.WriteLine in detail, plus the four mistakes most
/// beginners make once. Sets up Lesson 6 (how submitting works).
/// </summary>
public sealed class Lesson005_ConsoleWriteLine101 : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites { 4 } places this lesson after Lesson 4, and Lesson 6 lists { 5 }. Tags add
    /// "output" and "console" to the welcome and tutorial tags used by the earlier lessons.
    /// EstimatedMinutes is 7, the highest of the welcome-tier lessons shown.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 5,
        Title: "Console.WriteLine 101",
        Description: "Printing is how your program talks back to you. Learn Console.WriteLine and dodge the four mistakes every beginner makes once.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 4 },
        Tags: new[] { "welcome", "tutorial", "output", "console" },
        EstimatedMinutes: 7,
        Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The panels are built from string literals only, so repeated calls always produce the same
    /// sequence.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Only the "How to call it" panel sets CodeLanguage to "csharp". The four Mistake panels
        // pass Code alone, leaving CodeLanguage at whatever the record defaults to. Each of those
        // Code strings holds both examples, Wrong first and Right second, separated by \n\n and
        // labelled with // comment lines. Quotes inside them are written as \" so the displayed
        // code shows real double quotes. The Mistake 4 text refers ahead to Lesson 103 for
        // variables.
        var panels = new[]
        {
            new TutorialPanel(
                Heading: "What is Console.WriteLine?",
                Body:
                    "**`Console.WriteLine`** is a built-in method that prints text to the screen (technically: to standard output). Every C# project gets it for free; you don't need to install anything.\n\n" +
                    "It's the C# equivalent of `print()` in Python or `console.log()` in JavaScript. You'll use it constantly when you're learning — it's the simplest way to see what your code is actually doing."),

            new TutorialPanel(
                Heading: "How to call it",
                Body:
                    "The basic shape is `Console.WriteLine(\"...your message...\");`. Three parts:",
                Code: "Console.WriteLine(\"Hello, World!\");",
                CodeLanguage: "csharp"),

            new TutorialPanel(
                Heading: "Breaking it down",
                Body:
                    "**`Console.WriteLine`** is the method itself. `Console` is a class that ships with C#; `WriteLine` is one of its methods. The `.` between them means \"the WriteLine method belonging to Console.\"\n\n" +
                    "**`( )`** are the parentheses that tell C# you're CALLING the method. Even when it takes no arguments you still need them — without parentheses C# won't run anything.\n\n" +
                    "**`\"Hello, World!\"`** is the **argument** — the input you're handing to the method. The double quotes turn that text into a *string* (the C# name for text). Whatever you put between the quotes will appear on the screen.\n\n" +
                    "**`;`** ends the statement. Every C# statement needs one."),

            new TutorialPanel(
                Heading: "Mistake 1: forgetting the parentheses",
                Body:
                    "If you write `Console.WriteLine` without the `()`, C# thinks you want to LOOK AT the method rather than CALL it. That's not what you want, and the compiler will complain.\n\nAlways include `()` after a method name when you want to run it.",
                Code:
                    "// Wrong — no parentheses\nConsole.WriteLine \"Hello\";\n\n// Right\nConsole.WriteLine(\"Hello\");"),

            new TutorialPanel(
                Heading: "Mistake 2: putting the method name in quotes",
                Body:
                    "This one is sneaky. If you write `\"Console.WriteLine\"` (everything inside quotes), C# treats the whole thing as just a string of letters. Nothing prints, nothing runs — it's literally just text sitting there.\n\n" +
                    "**The method name goes OUTSIDE the quotes; the message you want to print goes INSIDE.**",
                Code:
                    "// Wrong — the method becomes a string\n\"Console.WriteLine(Hello)\";\n\n// Right\nConsole.WriteLine(\"Hello\");"),

            new TutorialPanel(
                Heading: "Mistake 3: empty parentheses",
                Body:
                    "`Console.WriteLine();` is technically valid — it prints a blank line. But if you wanted to print something specific and forgot to put it inside, you'll see nothing. Always check your message is between the parentheses, in quotes.",
                Code:
                    "// Prints a blank line — probably not what you wanted\nConsole.WriteLine();\n\n// Prints \"Hello\"\nConsole.WriteLine(\"Hello\");"),

            new TutorialPanel(
                Heading: "Mistake 4: forgetting the quotes",
                Body:
                    "If you write `Console.WriteLine(Hello)` without quotes, C# thinks `Hello` is the name of a variable. If you haven't defined a variable called `Hello`, you'll get a compile error.\n\n" +
                    "Anything you want printed AS-IS (literal text) goes in double quotes. Variable names go without quotes — you'll meet variables starting in **Lesson 103**.",
                Code:
                    "// Wrong — no quotes around Hello\nConsole.WriteLine(Hello);\n\n// Right\nConsole.WriteLine(\"Hello\");"),

            new TutorialPanel(
                Heading: "Try it (optional)",
                Body:
                    "Load a method into the editor that prints two lines, then flip to **Free Play** mode at the top to actually run it. Try changing the messages, adding more lines, or deliberately making one of the four mistakes above to see what error you get.",
                Code: null,
                CodeLanguage: null,
                    "public void Demo()\n" +
                    "{\n" +
                    "    Console.WriteLine(\"First line\");\n" +
                    "    Console.WriteLine(\"Second line\");\n" +
                    "}\n\n" +
                    "// (Free Play mode runs whatever's in the editor as a complete program;\n" +
                    "// switch the mode toggle at the top of the page to try it.)"),
        };

        // The last panel uses the same null-Code pattern as Lessons 3 and 4. Its positional
        // snippet is a Demo method with two WriteLine calls, followed by two comment lines about
        // Free Play mode. Those comment lines are part of the loaded text, so learners see them in
        // the editor. Every Challenge slot stays empty.
        return new BuiltAttempt(
            Array.Empty<string>(),
            Array.Empty<string>(),
            string.Empty,
            string.Empty,
            new Dictionary<string, object>(),
            TutorialContent: panels);
    }
}
