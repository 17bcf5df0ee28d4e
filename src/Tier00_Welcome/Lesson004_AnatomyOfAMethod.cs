/*
 * Defines the fourth welcome-tier tutorial, which covers method syntax and the difference between
 * defining and calling a method. Metadata places it after Lesson 3 as a Tutorial. BuildAttempt
 * returns five constant panels: a code listing in the second, and a method snippet offered to the
 * editor in the last. Every attempt is identical and nothing is graded.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome;

/// <summary>
/// Lesson 4 — introduces methods: what they are, how they're called, and how
/// the platform tests them. Sets the stage for Lesson 5 (Console.WriteLine).
/// </summary>
public sealed class Lesson004_AnatomyOfAMethod : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites { 3 } chains it after the class lesson, and Lesson 5 lists { 4 }.
    /// EstimatedMinutes is 6, one more than Lesson 3. The unnamed empty array again binds by
    /// position after EstimatedMinutes.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 4,
        Title: "Anatomy of a Method",
        Description: "Methods are reusable chunks of code — like buttons on a calculator. See how they're built and how tests call your work.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 3 },
        Tags: new[] { "welcome", "tutorial", "methods" },
        EstimatedMinutes: 6,
        Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// No randomness is used. The method only assembles fixed text, so two calls give panels with
    /// equal contents.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The second panel's listing is an empty void method whose body is just a comment. The
        // breakdown panel explains each token of that listing, so changing the listing means
        // changing the breakdown text too. The last panel passes null Code and CodeLanguage, then
        // an unnamed snippet argument bound by position, which is a complete SayHi method. That is
        // a class member rather than bare statements, matching the members shape Lesson 3
        // describes.
        var panels = new[]
        {
            new TutorialPanel(
                Heading: "What is a method?",
                Body:
                    "A **method** is a named, reusable block of code. Instead of writing the same instructions every time you want them to happen, you put them inside a method once and **call** the method whenever you need them.\n\n" +
                    "If you've used a calculator, every button is a method — `+` is the \"add\" method, `√` is the \"square root\" method. You press the button (call the method), give it some inputs, and get a result back."),

            new TutorialPanel(
                Heading: "The simplest method",
                Body:
                    "Here's a method that takes no input, returns nothing, and does one thing:",
                Code:
                    "public void Print()\n" +
                    "{\n" +
                    "    // body goes here\n" +
                    "}",
                CodeLanguage: "csharp"),

            new TutorialPanel(
                Heading: "Breaking it down",
                Body:
                    "**`public`** — same access modifier you saw on the class. \"Anyone can call this method.\"\n\n" +
                    "**`void`** — the **return type**. `void` means \"this method doesn't return a value.\" If a method calculated a number for you, you'd see `int` here. If it returned text, you'd see `string`.\n\n" +
                    "**`Print`** — the method name. Same naming convention as classes: PascalCase, descriptive.\n\n" +
                    "**`( )`** — the **parameter list**. Empty here, which means the method takes no inputs. If it took a number to print, it'd be `Print(int amount)`.\n\n" +
                    "**`{ }`** — the body. The lines between the braces are what runs when the method is called."),

            new TutorialPanel(
                Heading: "Calling vs defining",
                Body:
                    "There's a critical difference:\n\n" +
                    "**Defining** a method = writing what it does. The code above DEFINES Print but never runs it.\n\n" +
                    "**Calling** a method = telling C# to execute it. You call a method by writing its name followed by parentheses:\n\n" +
                    "`Print();` — that's how you'd run the Print method.\n\n" +
                    "On this platform you mostly DEFINE methods. The hidden test code CALLS them — that's how the platform checks your work."),

            new TutorialPanel(
                Heading: "Try it (optional)",
                Body:
                    "Load a sample method into the editor and look at it. Notice that the body has just one line: a Console.WriteLine call. We'll explain that in the next lesson.",
                Code: null,
                CodeLanguage: null,
                    "// A simple method that prints a fixed message when called.\n" +
                    "public void SayHi()\n" +
                    "{\n" +
                    "    Console.WriteLine(\"Hi from a method!\");\n" +
                    "}"),
        };

        // Only TutorialContent is populated. The instruction, hint, starter, test-body and
        // parameter slots are left empty, as in the earlier tutorials.
        return new BuiltAttempt(
            Array.Empty<string>(),
            Array.Empty<string>(),
            string.Empty,
            string.Empty,
            new Dictionary<string, object>(),
            TutorialContent: panels);
    }
}
