/*
 * Supplies the tutorial that defines a string literal as the text between double quotes and
 * contrasts it with a single-quoted character. Metadata follows 80004, and BuildTutorial returns
 * four panels that are fixed regardless of rng. The second panel's code sample lists example
 * literals, including an empty string, with each quote written as \" inside the C# string so that
 * the learner sees plain quotes. The sample is a listing of literals rather than a compilable
 * program. Nothing in this class builds or grades it; it is only displayed.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00b_Foundations;

/// <summary>
/// Second foundation tutorial — explains what a string literal is and how double-quotes
/// fence it. Strings are the raw material of <c>printf</c>, which the next several
/// lessons rely on heavily.
/// </summary>
public sealed class Lesson80005_WhatIsAString : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 80004, and the next tutorial, 80006, names this Id. The foundations
    /// lessons on output, strings and escape sequences therefore form a straight line. LessonNumber
    /// is 6, and Difficulty stays at 1 like every tutorial in these files. The strings tag marks
    /// the topic. The panel text promises that characters return with the %c specifier later. If
    /// that lesson moves, the sentence in the second panel is what needs to change.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80005,
            Title: "What is a string?",
            Description: "Understand strings as the way programs hold and share text.",
            Category: LessonCategory.CFoundations,
            Difficulty: 1,
            Prerequisites: new[] { 80004 },
            Tags: new[] { "c", "tutorial", "foundations", "strings" },
            EstimatedMinutes: 3,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 6);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "Text the program holds",
                Body:
                    "A **string** is a sequence of characters — letters like `H`, digits like `7`, punctuation like `!`, "
                    + "spaces, anything you can type. In C source code, a string is written between two **double quotes**: "
                    + "`\"Hello!\"`. Everything between the opening `\"` and the closing `\"` is part of the string, exactly "
                    + "as you wrote it. The double quotes themselves are NOT part of the string — they just tell the compiler "
                    + "*'a string starts here'* and *'this is the end'*."),
            new TutorialPanel(
                Heading: "Characters vs strings",
                Body:
                    "A single character is enclosed in **single quotes**: `'a'`, `'7'`, `'!'`. A string is enclosed in "
                    + "**double quotes**: `\"a\"`, `\"hello\"`, `\"7\"`. It matters: `'a'` and `\"a\"` look almost identical "
                    + "but C treats them as different things — a single character vs. a one-character string. For Chapter 1 "
                    + "you only need strings; characters come back when we look at the `%c` format specifier later.",
                Code:
                    "// These are strings (double quotes):\n"
                    + "\"Hello, world!\"\n"
                    + "\"123 Main Street\"\n"
                    + "\"\"            // a string with zero characters in it — perfectly valid\n"
                    + "\n"
                    + "// This is a character (single quotes):\n"
                    + "'A'           // exactly one character\n"),
            new TutorialPanel(
                Heading: "What strings are for",
                Body:
                    "A string is the program's way to remember a piece of text. Anywhere a function asks for text — a "
                    + "greeting to print, a filename to open, a message to log — you pass it a string. For the next few "
                    + "lessons everything we print will be one string at a time."),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** to learn about **escape sequences** — the special syntax for newlines, "
                    + "tabs, and quotes inside strings."),
        };
}
