/*
 * Defines the Foundations tutorial on statements and semicolons as four fixed panels and a
 * metadata record. Prerequisites [70007] places it after lesson 70007, and its last panel points
 * on to comments and compilation. Two panels carry raw-literal code samples, and the second of
 * these holds code that does not compile: it shows a missing ; and the Clang diagnostic the
 * learner should expect. The third panel has only a Body, and its forward reference to Chapter 7
 * for the trailing semicolon on class and struct ties this text to the curriculum's chapter
 * layout.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter00b_Foundations;

/// <summary>
/// In the missing-semicolon sample, the first cout line lacks its ;, so the compiler sees the
/// problem only when it reaches the second cout line and reports expected ';' after expression
/// there. The comment arrow marks that second line, which teaches the habit of checking line N-1.
/// If the sample's lines are rearranged, the arrow and the explanation in the Body have to move
/// with it. LessonNumber 9 keeps the Id − 69999 pattern (70008 − 69999 = 9).
/// </summary>
public sealed class Lesson70008_StatementsAndSemicolons : CppLessonStrategyBase
{
    /// <inheritdoc />
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            Heading: "One instruction at a time",
            Body: "C++ is a language built out of **statements**. A statement is one complete instruction — *'send this string to cout'*, " +
                  "*'return 0'*, *'add one to this counter'*. Every statement ends with a **semicolon** `;`. The semicolon tells the " +
                  "compiler: *'I'm done with that instruction; the next thing is a new one.'* Without it, the compiler runs your two " +
                  "statements together and produces a confusing error message.",
            Code:
"""
// Three statements; three semicolons.
std::cout << "first\n";
std::cout << "second\n";
return 0;

"""),
        new TutorialPanel(
            Heading: "The #1 beginner mistake",
            Body: "If you forget a `;`, Clang almost always points at the line **after** where the semicolon should have been. That's " +
                  "because Clang reads from top to bottom and only realises the previous statement was incomplete when it bumps into the " +
                  "next one. Habit to build: when you see *'expected ;'* or *'expected expression'* on line N, **always check line N-1 " +
                  "first**.",
            Code:
"""
// This won't compile:
std::cout << "first\n"        // <-- forgot the ;
std::cout << "second\n";
//
// Clang error: expected ';' after expression
//   |
//   v points at the second cout line, but the missing ; is one line up

"""),
        new TutorialPanel(
            Heading: "Curly braces don't need semicolons (mostly)",
            Body: "A block of code inside curly braces `{ ... }` does **not** need a semicolon after the closing `}` — for `if`, " +
                  "`while`, `for`, and ordinary function definitions. There's one place where curly braces DO get a trailing `;`: " +
                  "**class** and **struct** definitions in Chapter 7. We'll flag that when we get there. *(That trailing-`;` quirk on " +
                  "`struct`/`class` is the same in C, so if you switch between curricula, the rule transfers.)*"),
        new TutorialPanel(
            Heading: "Next",
            Body: "Click **Continue** for the last foundation tutorial — comments and what *'compile'* actually means."),
    };

    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 70008,
        Title: "Statements and the semicolon",
        Description: "Build clean syntax habits with statements and semicolons to avoid common beginner compile errors.",
        Category: LessonCategory.CppFoundations,
        Difficulty: 1,
        Prerequisites: [70007],
        Tags: ["cpp", "tutorial", "foundations", "syntax"],
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 9,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
