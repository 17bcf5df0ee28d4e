/*
 * Defines the Foundations tutorial on std::cout and the << operator as four fixed panels and a
 * metadata record. It sits between escape sequences and statements: Prerequisites [70006] places
 * it after lesson 70006, and the final panel sends the learner on to statements and semicolons,
 * covered by 70008, so reordering means editing both. The Body strings are regular C# literals, so
 * each quote the learner sees is escaped as \". The Code samples are raw literals copied verbatim,
 * including their explanatory // comments.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00b_Foundations;

/// <summary>
/// The chaining sample traces one statement left to right. "The answer is " goes in first, the
/// returned stream then takes 42, printed as the digits 42 with no format specifier, and finally
/// "\n" ends the line, so the output is The answer is 42 followed by a newline. Both samples are
/// statement fragments without main or #include; the first panel's Body explains that
/// &lt;iostream&gt; supplies std::cout. LessonNumber 8 keeps the Id − 69999 pattern (70007 − 69999
/// = 8).
/// </summary>
public sealed class Lesson70007_StreamsAndInsertion : CppLessonStrategyBase
{
    /// <inheritdoc />
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "A stream you can send things into",
            Body: "C++ doesn't print by calling a function the way C does. Instead, the standard library hands you a built-in " +
                  "**object** named `std::cout` that represents *'the terminal'*. You don't call `std::cout` — you **send things into it**. " +
                  "The thing that does the sending is an operator called the **stream-insertion operator**, spelled `<<`. Read " +
                  "`std::cout << \"hi\"` left-to-right as *'send `\"hi\"` into `std::cout`'*. `std::cout` lives in `<iostream>` — that's " +
                  "why every C++ scaffold starts with `#include <iostream>` at the top."),
        new TutorialPanel(
            Heading: "Anatomy",
            Body: "A complete print statement has three pieces: the **stream** on the left, the **operator** in the middle, and the **value** on the right. The whole thing is a statement, so it ends with a `;` like everything else in C++. You'll see the same pattern over and over again throughout Chapter 1.",
            Code:
"""
std::cout << "Hello, world!\n";
// Reading left to right:
//   `std::cout`  -> the stream (your terminal)
//   `<<`         -> the stream-insertion operator ("send into")
//   `"Hello, world!\n"` -> the value being sent: a string
//   `;`          -> end of statement

"""),
        new TutorialPanel(
            Heading: "Chaining: send several things in a row",
            Body: "`<<` chains left-to-right. Every `<<` sends its right operand into the stream on its left, and the result is " +
                  "*the same stream* — so you can immediately send another value into it. That's how you mix multiple pieces of output " +
                  "in a single statement without needing a format string.",
            Code:
"""
std::cout << "The answer is " << 42 << "\n";
// Sends three pieces, in order:
//   1. the string "The answer is "
//   2. the integer 42  (no format specifier needed!)
//   3. the newline string "\n"

"""),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** to learn about **statements** and the semicolon you may have noticed at the end of every line."),
    };

    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 70007,
        Title: "Streams and <<",
        Description: "See how C++ output works with `std::cout` and `<<`, the core pattern you will use constantly.",
        Category: LessonCategory.CppFoundations,
        Difficulty: 1,
        Prerequisites: [70006],
        Tags: ["cpp", "tutorial", "foundations", "streams"],
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 8,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
