/*
 * Defines the Foundations tutorial on escape sequences as four fixed panels plus a metadata
 * record. Prerequisites [70005] places it after the string lesson, and the closing panel points on
 * to streams, which lesson 70007 covers, so reordering means editing both. Panel Body strings are
 * ordinary C# literals, so a backslash the learner should see is written doubled: the Body text
 * `\\n` shows as \n. The Code samples are raw literals and reach the learner exactly as typed.
 * LessonNumber 7 follows the same pattern as its neighbours, Id minus 69999 (70006 − 69999 = 7).
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00b_Foundations;

/// <summary>
/// Each escape in the worked example's source is two characters and becomes one output character.
/// In "Hello\n\tworld\\\"." the \n breaks the line after Hello, \t puts a tab before world, \\
/// prints one backslash and \" prints one quote. The output is Hello on the first line, then a tab
/// and world\". on the second. If the source string changes, the expected-output comment beneath it
/// has to be retraced and edited by hand to match.
/// </summary>
public sealed class Lesson70006_EscapeSequences : CppLessonStrategyBase
{
    /// <inheritdoc />
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "Some characters can't be typed directly",
            Body: "A string is text inside double quotes — easy. But what if you want a **newline** (line break) in your string? " +
                  "You can't just press Enter inside the quotes; the compiler would think your string is unfinished. " +
                  "And what if you want a literal `\"` character inside your string? The compiler would think the first " +
                  "one ended the string. C++ solves both problems the same way C does — and it inherits the exact same " +
                  "vocabulary: special two-character sequences that start with a **backslash** `\\`, called **escape sequences**."),
        new TutorialPanel(
            Heading: "The four you'll use constantly",
            Body: "Each escape sequence is **two characters in your source code** but represents **one character in the output**. " +
                  "`\\n` is two characters in the source (`\\` and `n`) but produces one newline byte in the output. " +
                  "These are the four every Chapter 1 lesson uses:",
            Code:
"""
\n    // newline — moves the cursor to the start of the next line
\t    // tab — jumps the cursor to the next tab stop
\\    // a literal backslash character in your output
\"    // a literal double-quote inside the string (doesn't end it)

"""),
        new TutorialPanel(
            Heading: "Worked example",
            Body: "The string below contains all four escape sequences. Reading left to right: the word `Hello`, then a newline (line break), then a tab, then the word `world`, then a literal backslash, then a literal double quote, then a period. Two characters in source for each escape; one character in the printed output for each.",
            Code:
"""
// Source code:
"Hello\n\tworld\\\"."

// What ends up on stdout:
// Hello
// 	world\".

"""),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** to learn about **streams** — the C++ way to send text to stdout. (If you've seen C before, this is where C++ diverges from C's `printf` — they accomplish the same thing very differently.)"),
    };

    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 70006,
        Title: "Escape sequences",
        Description: "Use escape sequences to include special characters like new lines and quotes inside strings.",
        Category: LessonCategory.CppFoundations,
        Difficulty: 1,
        Prerequisites: [70005],
        Tags: ["cpp", "tutorial", "foundations", "escape-sequences"],
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 7,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
