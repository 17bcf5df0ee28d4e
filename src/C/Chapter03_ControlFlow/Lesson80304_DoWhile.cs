/*
 * Defines the do/while challenge, where the body runs before the condition is first checked.
 * Metadata chains it after the for lesson 80303. The instructions set n = 3 and count down, and
 * the Clang plan asserts three lines and records `do`, `--` and `>` as introduced. Traced: print
 * 3, n becomes 2, `2 > 0` holds; print 2, then 1; n becomes 0 and `0 > 0` fails, giving
 * `3\n2\n1\n`. The order inside the body, print then decrement, fixes that output.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter03_ControlFlow;

/// <summary>
/// `do`/`while` tests after the body — the body always runs once
/// before the check.
/// </summary>
public sealed class Lesson80304_DoWhile : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites [80303] places this after the for loop, though its first reference points
    /// further back, to the while lesson 80302.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80304,
        Title: "Do / while: always run once",
        Description: "Learn the loop type that always runs once before checking.",
        Category: LessonCategory.CControlFlow,
        Difficulty: 2,
        Prerequisites: [80303],
        Tags: ["c", "control-flow", "do-while", "loops"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 22,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Decrementing before printing would output 2, 1, 0 instead, which does not equal the expected
    /// `3\n2\n1\n`.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `do`/`while` checks the condition after the body, so the body runs at least once.",
        "Declare an `int` local `n = 3`.",
        "Use a `do` / `while` loop to print `n` (followed by a newline) and then decrement `n`, continuing while `n` is greater than zero.",
        "Output, exactly: the three lines `3`, `2`, `1`.",
    ];

    /// <summary>
    /// The first hint mentions the trailing semicolon because `} while (n &gt; 0);` requires it;
    /// leaving it out is a compile error in C.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Remember the exact structure: body first, condition second, trailing semicolon required.",
        "Update with `n--` so the loop moves toward its stop condition.",
        "Skeleton:\n`int n = <start>;`\n`do {`\n`    printf(\"%d\\n\", n);`\n`    n--;`\n`} while (n > 0);`",
    ];

    /// <summary>
    /// This is the only lesson here whose introduced list holds two operators, `--` and `&gt;`,
    /// since the countdown needs both.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("3\n2\n1\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // use do/while: print first, then check whether to continue\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(
            keywords: ["do"],
            operators: ["--", ">"]),
        references: [
            new ClangLessonReference(80302, "The `while` keyword and `++`"),
            new ClangLessonReference(70304, "The C++ sibling: do/while loop"),
        ]);
}
