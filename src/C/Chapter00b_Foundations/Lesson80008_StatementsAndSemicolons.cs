/*
 * Presents the tutorial on statements and semicolons. It teaches that every statement ends in a
 * semicolon, that a forgotten one is reported on the following line, and that a closing brace
 * needs none except after struct and enum definitions. Metadata links it after 80007, and
 * BuildTutorial returns four fixed panels without using rng. The second panel's sample leaves the
 * semicolon off the first printf on purpose. Its caret comment points at the line below, which
 * matches the panel's advice to check line N-1 when an error names line N.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00b_Foundations;

/// <summary>
/// Fifth foundation tutorial — explains the <c>;</c> at the end of every statement. The
/// single biggest source of compile-error frustration for new C programmers; spelling this
/// out once is much cheaper than learning it byte by byte later.
/// </summary>
public sealed class Lesson80008_StatementsAndSemicolons : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 80007, and 80009 names this Id in turn. LessonNumber is 9. The syntax
    /// tag marks this as the grammar lesson of the group. The third panel cites Chapter 3 for if
    /// and while blocks and Chapter 7 for struct and enum. These chapter numbers are plain text
    /// that nothing here derives from metadata, so they have to be updated by hand if chapters are
    /// renumbered.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80008,
            Title: "Statements and the semicolon",
            Description: "Build a semicolon habit to avoid the most common beginner compile errors.",
            Category: LessonCategory.CFoundations,
            Difficulty: 1,
            Prerequisites: new[] { 80007 },
            Tags: new[] { "c", "tutorial", "foundations", "syntax" },
            EstimatedMinutes: 3,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 9);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "One instruction at a time",
                Body:
                    "C is a language built out of **statements**. A statement is one complete instruction — *'call printf "
                    + "with this string'*, *'return 0'*, *'add one to this counter'*. Every statement ends with a "
                    + "**semicolon** `;`. The semicolon tells the compiler: *'I'm done with that instruction; the next thing "
                    + "is a new one.'* Without it, the compiler runs your two statements together and produces a confusing "
                    + "error message.",
                Code:
                    "// Three statements; three semicolons.\n"
                    + "printf(\"first\\n\");\n"
                    + "printf(\"second\\n\");\n"
                    + "return 0;\n"),
            new TutorialPanel(
                Heading: "The #1 beginner mistake",
                Body:
                    "If you forget a `;`, Clang almost always points at the line **after** where the semicolon should have "
                    + "been. That's because Clang reads from top to bottom and only realises the previous statement was "
                    + "incomplete when it bumps into the next one. Habit to build: when you see *'expected ;'* or "
                    + "*'expected expression'* on line N, **always check line N-1 first**.",
                Code:
                    "// This won't compile:\n"
                    + "printf(\"first\\n\")          // <-- forgot the ;\n"
                    + "printf(\"second\\n\");\n"
                    + "//\n"
                    + "// Clang error: expected ';' after expression\n"
                    + "//   |\n"
                    + "//   v points at the second printf line, but the missing ; is one line up\n"),
            new TutorialPanel(
                Heading: "Curly braces don't need semicolons",
                Body:
                    "One small exception: a block of code inside curly braces `{ ... }` does **not** need a "
                    + "semicolon after the closing `}`. You'll see this when we get to `if` blocks and `while` loops "
                    + "in Chapter 3 — the curly braces group several statements into one block, and the block itself "
                    + "isn't a statement that needs its own `;`. *(There's one place curly braces DO get a trailing `;` "
                    + "— `struct` and `enum` definitions in Chapter 7. We'll flag that when we get there.)*"),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** for the last foundation tutorial — comments and what *'compile'* "
                    + "actually means."),
        };
}
