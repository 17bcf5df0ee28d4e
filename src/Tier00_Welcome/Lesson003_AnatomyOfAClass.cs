/*
 * Defines the third welcome-tier tutorial, which explains classes and the two wrappers Challenge
 * code is compiled inside: statements inside a method body, or members placed directly in a
 * Solution class. Metadata chains it after Lesson 2. BuildAttempt returns seven constant panels,
 * and the last also carries a snippet for the editor. The before-and-after wrapper listings are
 * hand-typed strings, not output produced by any wrapping code.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome;

/// <summary>
/// Lesson 3 — explains what a class is and crucially how the platform's TWO
/// wrapper shapes work. Tutorial-only, but it directly answers the most common
/// confusion ("why doesn't my code need `public class Solution`?").
/// </summary>
public sealed class Lesson003_AnatomyOfAClass : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites { 2 } places this lesson after Lesson 2, and Lesson 4 lists { 3 }. Shape is
    /// ClassMembers like the other welcome tutorials, even though the panels also describe the
    /// method-body shape.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 3,
        Title: "Anatomy of a Class",
        Description: "Learn what a class is (a blueprint for code) and how our playground wraps your work — without typing extra boilerplate.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 2 },
        Tags: new[] { "welcome", "tutorial", "classes" },
        EstimatedMinutes: 5,
        Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Each call creates new panel objects, but their contents are literal text and never differ
    /// between calls.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Panel order is the teaching order: what a class is, the minimal declaration, a keyword
        // breakdown, the two-shape explanation, one listing per shape, and the optional snippet.
        // The first shape listing puts the typed statements inside a Run method. This is the
        // LessonShape.MethodBody form that Lesson106_VarChar and Lesson107_VarString use. The
        // second shows typed members pasted straight into Solution. Each listing prints the typed
        // code, then the compiled wrapper, in one string, so both halves must be edited together.
        var panels = new[]
        {
            new TutorialPanel(
                Heading: "What is a class?",
                Body:
                    "A **class** is a container that groups related data and behavior together. Think of it like a blueprint: the class describes what something can hold (its data, called *fields*) and what it can do (its behavior, called *methods*).\n\n" +
                    "When you actually want to use the blueprint, you create an **instance** of the class — that instance is called an *object*. You can have many objects from the same class, each with their own data."),

            new TutorialPanel(
                Heading: "The minimum class declaration",
                Body:
                    "Here's the smallest possible class. It does nothing, but it's valid C#:",
                Code:
                    "public class Solution\n" +
                    "{\n" +
                    "}",
                CodeLanguage: "csharp"),

            new TutorialPanel(
                Heading: "Breaking it down",
                Body:
                    "**`public`** is an *access modifier*. It says \"anyone can see this class.\" The opposite is `private`, which would hide it.\n\n" +
                    "**`class`** is the keyword that tells C# \"a class declaration follows.\"\n\n" +
                    "**`Solution`** is the name. By convention, C# class names start with a capital letter and use PascalCase (`OrderProcessor`, not `order_processor`).\n\n" +
                    "**`{ }`** are the body. Anything between them belongs to the class — fields, methods, properties, nested types."),

            new TutorialPanel(
                Heading: "How challenges use this — two shapes",
                Body:
                    "Here's the important part for everything that follows.\n\n" +
                    "Every Challenge lesson on this platform wraps your code automatically — you NEVER type `public class Solution { ... }` yourself. But the platform picks **one of two wrappers** based on what the lesson is teaching:\n\n" +
                    "1. **Foundational lessons (Tier 1-3 — variables, expressions, control flow):** your code is the **body of a method** inside Solution. You just type statements: variable declarations, expressions, `Console.WriteLine` calls. No `public`, no `class`, no `static void Main`.\n\n" +
                    "2. **Later lessons (Tier 4 onward — methods, classes, inheritance, generics, ...):** your code is **class members** inside Solution. You type things like `public void Print() { ... }` or `public int x = 5;` directly into the editor.\n\n" +
                    "Both shapes are real, idiomatic C#. The platform picks the simpler one for the topic at hand so the lesson never asks you to learn a class member just to demo a variable, or vice versa."),

            new TutorialPanel(
                Heading: "Tier 1-3 shape (statements / locals)",
                Body:
                    "When a lesson asks you to declare a variable or print a line, you just type the statement. The platform pastes whatever you type inside an invisible method body before compiling.",
                Code:
                    "// You type this in the editor:\n" +
                    "int score = 5;\n" +
                    "Console.WriteLine(score);\n\n" +
                    "// The platform compiles this:\n" +
                    "public class Solution\n" +
                    "{\n" +
                    "    public void Run()\n" +
                    "    {\n" +
                    "        int score = 5;\n" +
                    "        Console.WriteLine(score);\n" +
                    "    }\n" +
                    "}",
                CodeLanguage: "csharp"),

            new TutorialPanel(
                Heading: "Tier 4+ shape (class members)",
                Body:
                    "When a lesson teaches methods, properties, classes, or inheritance, you write those directly as class members. The platform still wraps them in `Solution`, but no method body is added — what you type IS the member.",
                Code:
                    "// You type this in the editor:\n" +
                    "public void Greet()\n" +
                    "{\n" +
                    "    Console.WriteLine(\"Hi\");\n" +
                    "}\n\n" +
                    "// The platform compiles this:\n" +
                    "public class Solution\n" +
                    "{\n" +
                    "    public void Greet()\n" +
                    "    {\n" +
                    "        Console.WriteLine(\"Hi\");\n" +
                    "    }\n" +
                    "}",
                CodeLanguage: "csharp"),

            new TutorialPanel(
                Heading: "Try it (optional)",
                Body:
                    "Press **Try it in the editor** below to load a single statement into the editor. You won't run anything yet — we'll cover that in the next two lessons. Just look at the shape and notice how short it is: no `class`, no `Main`, no access modifiers. The lesson instructions will always tell you which shape applies — but as a rule of thumb, if it says \"declare a variable\" you're in the locals shape, and if it says \"declare a method/class/property\" you're in the class-members shape.",
                Code: null,
                CodeLanguage: null,
                "// Locals shape (Tier 1-3): just statements, no class wrapper to type.\nint answer = 42;"),
        };

        // In the last panel, Code and CodeLanguage are passed as explicit nulls because the
        // snippet after them is positional. A positional argument after named ones only compiles
        // when every earlier slot is filled in order. The snippet is a one-line local declaration
        // in the statements shape, preceded by a comment line. As in Lessons 1 and 2, every
        // Challenge slot here is empty and only the panels are returned.
        return new BuiltAttempt(
            Array.Empty<string>(),
            Array.Empty<string>(),
            string.Empty,
            string.Empty,
            new Dictionary<string, object>(),
            TutorialContent: panels);
    }
}
