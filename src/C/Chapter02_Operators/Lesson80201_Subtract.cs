/*
 * Defines the subtraction challenge: two int locals, apples = 10 and eaten = 3, feed one
 * expression whose result is printed. Metadata places it directly after lesson 80200. The
 * instructions, hints and starter describe the task, and the Clang plan fixes the expected line
 * and records `-` as introduced. The numbers in the instructions determine the asserted text: 10 -
 * 3 = 7 gives `apples left: 7\n`, so changing either value means updating the assertion as well.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter02_Operators;

/// <summary>
/// Two locals feed a single computed expression for the learner to see arithmetic
/// intentionally, not a hard-coded answer.
/// </summary>
public sealed class Lesson80201_Subtract : CLessonStrategyBase
{
    /// <summary>
    /// Difficulty rises to 2 here, and Prerequisites [80200] makes the first-local lesson the step
    /// before this one.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80201,
        Title: "Subtract two locals",
        Description: "Practice subtraction with named values to model a real mini story.",
        Category: LessonCategory.COperators,
        Difficulty: 2,
        Prerequisites: [80200],
        Tags: ["c", "variables", "arithmetic"],
        EstimatedMinutes: 4,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 15,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Only stdout is compared, so a format string with 7 typed in would print the same line; the
    /// requirement to compute `apples - eaten` is stated in the text rather than enforced by the
    /// assertion shown.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: subtraction combines two stored values and produces a new value you can print.",
        "Declare two `int` locals: `apples = 10` and `eaten = 3`.",
        "Print the line `apples left: 7` followed by a newline, where `7` is computed from `apples - eaten` (not baked into the format string).",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use the difference expression where `%d` needs a value argument.",
        "Structural check: keep text in quotes; keep math outside the quotes.",
        "Skeleton: `printf(\"<label>: %d\\n\", <left value> - <right value>);`",
    ];

    /// <summary>
    /// The second reference points to 80102 for `+`, the same Id the previous lesson uses as its
    /// prerequisite.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("apples left: 7\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // declare two ints, then print their difference with %d\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(operators: ["-"]),
        references: [
            new ClangLessonReference(80200, "Storing values in named locals"),
            new ClangLessonReference(80102, "The additive cousin: `+`"),
        ]);
}
