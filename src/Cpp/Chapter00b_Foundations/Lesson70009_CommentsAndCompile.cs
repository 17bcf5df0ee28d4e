using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00b_Foundations;

/// <summary>
/// The closing panel names lessons by Id: 70007 for sending into the stream, 70005 for strings,
/// 70006 for escape sequences and 70008 for the semicolon. Renumbering any of them leaves this text
/// pointing at the wrong lesson unless it is edited too. The compile-versus-runtime panel refers to
/// Chapters 1, 6 and 7 and to Clang running in C++ mode, which matches Runtime
/// LessonGradingRuntime.ClangCpp in the metadata. The Title's \" escapes put literal quotes around
/// compile. LessonNumber 10 follows Id − 69999 (70009 − 69999 = 10).
/// </summary>
public sealed class Lesson70009_CommentsAndCompile : CppLessonStrategyBase
{
    /// <inheritdoc />
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "Notes for humans",
            Body: "**Comments** are text in your source code that the compiler ignores. They're for *you* (and the person reading your " +
                  "code next month) — explanations of why the code is doing what it's doing. C++ has two flavours: the `//` line " +
                  "comment runs from where it appears to the end of the line; the `/* ... */` block comment can span multiple lines " +
                  "and ends only at the closing `*/`.",
            Code:
"""
// A line comment — everything after the // is ignored until end of line.
std::cout << "hi\n";  // you can put one at the end of a real statement too

/*
  A block comment.
  Can be as many lines as you want.
  Ends with the next closing marker:
 */

"""),
        new TutorialPanel(
            Heading: "What \"compile\" actually means",
            Body: "The C++ source code you write is just **text** — letters in a file. The CPU doesn't speak text; it speaks **machine " +
                  "code**: tiny numeric instructions like *'add these two registers'* or *'jump to this address'*. A **compiler** is a " +
                  "program that reads your source text and translates it into machine code the CPU can actually run. The compiler we " +
                  "use here is **Clang** — the same Clang the C playground uses, just running in C++ mode (sometimes called `clang++`). " +
                  "When you press Run, Clang turns your source into a runnable program, and then the playground runs that program with " +
                  "`std::cout` wired up to the output panel."),
        new TutorialPanel(
            Heading: "Two different kinds of \"broken\"",
            Body: "Because compiling and running are two separate steps, there are two different kinds of errors you'll see: " +
                  "**Compile errors** mean Clang couldn't translate your text — usually because of a typo, a missing `;`, or a " +
                  "mismatched `\"`. The program never even ran. **Runtime errors** mean Clang did translate it, but when the " +
                  "resulting program ran, something went wrong — dividing by zero, dereferencing a null pointer, that kind of " +
                  "thing. Chapter 1 lessons almost always show compile errors; runtime errors start showing up in Chapter 6 " +
                  "(references) and 7 (classes)."),
        new TutorialPanel(
            Heading: "Ready",
            Body: "That's everything you need before you start writing code. Click **Continue** to head to the first Challenge — " +
                  "**Hello, world**. You'll combine all four foundation concepts in one line: send (lesson 70007) a string (70005) " +
                  "containing an escape sequence (70006) into `std::cout`, terminated by a semicolon (70008)."),
    };

    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 70009,
        Title: "Comments and what \"compile\" means",
        Description: "Learn how comments help humans and how compilation turns your C++ text into runnable machine instructions.",
        Category: LessonCategory.CppFoundations,
        Difficulty: 1,
        Prerequisites: [70008],
        Tags: ["cpp", "tutorial", "foundations", "compilation"],
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 10,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
