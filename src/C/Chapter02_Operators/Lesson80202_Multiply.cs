/*
 * Defines the multiplication challenge that follows subtraction: width = 4 and height = 6 are
 * multiplied and the product is printed through `%d`. Metadata chains it after 80201. The
 * instruction, hint and starter strings explain the task, and the Clang plan holds the expected
 * output and records `*` as introduced. 4 * 6 = 24 gives the asserted line `area = 24\n`, so any
 * change to the dimensions must be matched in the assertion text.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter02_Operators;

/// <summary>
/// `*` multiplies two stored values. Same embedded-expression discipline as subtraction:
/// the teachable moment is that the product lives in the format argument, not inside `%d`.
/// </summary>
public sealed class Lesson80202_Multiply : CLessonStrategyBase
{
    /// <summary>
    /// Tags add "multiplication" to the variables and arithmetic tags used by the subtraction
    /// lesson before it.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80202,
        Title: "Area of a rectangle",
        Description: "Use multiplication to turn two dimensions into one useful result.",
        Category: LessonCategory.COperators,
        Difficulty: 2,
        Prerequisites: [80201],
        Tags: ["c", "variables", "arithmetic", "multiplication"],
        EstimatedMinutes: 4,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 16,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `*` multiplies two numbers and is common in area, scaling, and totals.",
        "Declare two `int` locals: `width = 4` and `height = 6`.",
        "Print the line `area = 24` followed by a newline, where `24` is computed from `width * height`.",
    ];

    /// <summary>
    /// The structural hint's single `%d` matters: a second specifier with no matching argument
    /// would make printf's behaviour undefined and the output unpredictable.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use `*` for multiplication and pass that expression to `%d`.",
        "Structural check: your format string should contain one `%d` and end in `\\n`.",
        "Skeleton: `printf(\"<label> = %d\\n\", <first value> * <second value>);`",
    ];

    /// <summary>
    /// Only one reference is listed, pointing back to 80201, which is also this lesson's sole
    /// prerequisite.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("area = 24\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // multiply two int locals and print the result\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(operators: ["*"]),
        references: [
            new ClangLessonReference(80201, "Binary `-` with locals"),
        ]);
}
