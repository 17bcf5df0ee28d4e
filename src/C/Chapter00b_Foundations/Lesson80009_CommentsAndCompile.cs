/*
 * Closes the foundations group with a tutorial on comments and on compiling. It covers line and
 * block comments, how the compiler turns source text into machine code, the split between compile
 * errors and runtime errors, and a hand-off to the first challenge. Metadata orders it after
 * 80008, and BuildTutorial returns four fixed panels without reading rng. The first panel's code
 * shows comment syntax around a single printf statement. Its block comment is closed only by the
 * marker on the final line, so any edit to the sample must keep that closing marker.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00b_Foundations;

/// <summary>
/// Sixth and final foundation tutorial. Bridges to Chapter 1 — explains comments and
/// what the playground is actually doing when it shows a "compile error."
/// </summary>
public sealed class Lesson80009_CommentsAndCompile : CLessonStrategyBase
{
    /// <summary>
    /// Title contains escaped double quotes, so the displayed title reads Comments and what
    /// "compile" means. Prerequisites names 80008, and LessonNumber is 10, the last of the numbers
    /// 1 through 10 used by the Chapter 0 and foundations tutorials. The final panel cites lessons
    /// 80007, 80005, 80006 and 80008 by Id in plain text. Nothing ties those numbers to the
    /// Metadata records, so renumbering any of those lessons means editing this sentence as well.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80009,
            Title: "Comments and what \"compile\" means",
            Description: "Learn comments and compilation so code and error messages make more sense.",
            Category: LessonCategory.CFoundations,
            Difficulty: 1,
            Prerequisites: new[] { 80008 },
            Tags: new[] { "c", "tutorial", "foundations", "compilation" },
            EstimatedMinutes: 3,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 10);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "Notes for humans",
                Body:
                    "**Comments** are text in your source code that the compiler ignores. They're for *you* (and the person "
                    + "reading your code next month) — explanations of why the code is doing what it's doing. C has two "
                    + "flavours: the `//` line comment runs from where it appears to the end of the line; the `/* ... */` "
                    + "block comment can span multiple lines and ends only at the closing `*/`.",
                Code:
                    "// A line comment — everything after the // is ignored until end of line.\n"
                    + "printf(\"hi\\n\");  // you can put one at the end of a real statement too\n"
                    + "\n"
                    + "/*\n"
                    + "  A block comment.\n"
                    + "  Can be as many lines as you want.\n"
                    + "  Ends with the next closing marker:\n"
                    + " */\n"),
            new TutorialPanel(
                Heading: "What \"compile\" actually means",
                Body:
                    "The C source code you write is just **text** — letters in a file. The CPU doesn't speak text; it speaks "
                    + "**machine code**: tiny numeric instructions like *'add these two registers'* or *'jump to this "
                    + "address'*. A **compiler** is a program that reads your source text and translates it into machine "
                    + "code the CPU can actually run. The compiler we use here is called **Clang**. When you press Run, "
                    + "Clang takes your source, turns it into a runnable program, and then the playground runs that "
                    + "program with stdout wired up to the output panel."),
            new TutorialPanel(
                Heading: "Two different kinds of \"broken\"",
                Body:
                    "Because compiling and running are two separate steps, there are two different kinds of errors you'll "
                    + "see: **Compile errors** mean Clang couldn't translate your text — usually because of a typo, a "
                    + "missing `;`, or a mismatched `\"`. The program never even ran. **Runtime errors** mean Clang did "
                    + "translate it, but when the resulting program ran, something went wrong — a division by zero, "
                    + "reading past the end of an array, that kind of thing. Chapter 1 lessons almost always show compile "
                    + "errors; runtime errors start showing up in Chapter 6 (pointers)."),
            new TutorialPanel(
                Heading: "Ready",
                Body:
                    "That's everything you need before you start writing code. Click **Continue** to head to the first "
                    + "Challenge — **Hello, world**. You'll combine all four foundation concepts in one line: call "
                    + "`printf` (lesson 80007) with a string (80005) containing an escape sequence (80006), terminated "
                    + "by a semicolon (80008)."),
        };
}
