using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00b_Foundations;

/// <summary>
/// Second Foundations tutorial, placed after lesson 70004 through Prerequisites and followed by
/// escape sequences. The code samples use C# raw string literals, so quotes inside them reach the
/// learner exactly as typed. The Body text uses ordinary C# strings, so every quote shown to the
/// learner is written there as \". The closing panel's Next text names escape sequences as the next
/// topic. If lessons are reordered, that sentence has to change together with the Prerequisites
/// chain. Its last panel passes Code, CodeLanguage and RunnableTemplate explicitly as null, while the
/// other panels leave those arguments out.
/// </summary>
public sealed class Lesson70005_WhatIsAString : CppLessonStrategyBase
{
    /// <inheritdoc />
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "Text the program holds",
            Body: "A **string** is a sequence of characters — letters like `H`, digits like `7`, punctuation like `!`, spaces, " +
                  "anything you can type. In C++ source code, a string is written between two **double quotes**: `\"Hello!\"`. " +
                  "Everything between the opening `\"` and the closing `\"` is part of the string, exactly as you wrote it. " +
                  "The double quotes themselves are NOT part of the string — they just tell the compiler *'a string starts here'* " +
                  "and *'this is the end'*."),
        new TutorialPanel(
            Heading: "Characters vs strings",
            Body: "A single character is enclosed in **single quotes**: `'a'`, `'7'`, `'!'`. A string is enclosed in **double " +
                  "quotes**: `\"a\"`, `\"hello\"`, `\"7\"`. `'a'` and `\"a\"` look almost identical but C++ treats them as different " +
                  "things — one character vs. a one-character string. Most lessons in Chapter 1 use strings; characters come back in " +
                  "Chapter 2 when we look at types more carefully.",
            Code:
"""
// These are strings (double quotes):
"Hello, world!"
"123 Main Street"
""            // an empty string — zero characters, still a valid string

// This is a character (single quotes):
'A'           // exactly one character

"""),
        new TutorialPanel(
            Heading: "What about std::string?",
            Body: "You may have heard of `std::string` — the C++ standard library's rich string type with built-in methods like " +
                  "`length()` and `substr()`. That's a **type**, not what you see in double quotes; the thing between `\"...\"` in " +
                  "source is a **string literal**, which is a slightly more primitive concept. For Chapter 1 the literal is everything " +
                  "you need. We'll meet `std::string` properly in Chapter 8."),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** to learn about **escape sequences** — the special syntax for newlines, tabs, and quotes inside strings.",
            Code: null, CodeLanguage: null, RunnableTemplate: null)
    };

    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 70005,
        Title: "What is a string?",
        Description: "Understand strings as program text data, so you can print messages exactly how you mean to.",
        Category: LessonCategory.CppFoundations,
        Difficulty: 1,
        Prerequisites: [70004],
        Tags: ["cpp", "tutorial", "foundations", "strings"],
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 6,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
