/*
 * Defines the lesson where the learner declares one int local and prints it through `%d`. Metadata
 * chains it after lesson 80102. The instruction and hint lists describe the declaration and the
 * format call. The Clang plan fixes the expected output `answer = 42\n`, the starter body and `=`
 * as the newly introduced operator. The value 42 appears in both the instructions and the
 * assertion, so the two must change together.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter02_Operators;

/// <summary>
/// First time the learner names a value: `int answer = 42;` inside `main`.
/// We reinforce type awareness and focus the handshake on variable declarations.
/// </summary>
public sealed class Lesson80200_FirstLocal : CLessonStrategyBase
{
    /// <summary>
    /// Category COperators files this first variable under the operators chapter, which fits `=`
    /// being the operator recorded as introduced.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80200,
        Title: "Your first local variable",
        Description: "Give a value a name so your code is easier to read and reuse.",
        Category: LessonCategory.COperators,
        Difficulty: 1,
        Prerequisites: [80102],
        Tags: ["c", "variables", "int"],
        EstimatedMinutes: 4,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 14,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: a local variable is a labeled storage spot your program can read later.",
        "Declare a local `int` named `answer` and initialise it with the value `42`.",
        "Print the line `answer = 42` followed by a newline, where the `42` comes from the variable via a `%d` format specifier.",
    ];

    /// <summary>
    /// The skeleton passes the variable as printf's second argument, which is what fills `%d` with
    /// 42. Writing 42 straight into the format text would print the same line and meet the same
    /// stdout check.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Start with declaration shape: `int <name> = <value>;`.",
        "Then print using `%d`, passing that variable as the value argument.",
        "Skeleton:\n`int <name> = <value>;`\n`printf(\"<label> = %d\\n\", <name>);`",
    ];

    /// <summary>
    /// References pair the earlier C lesson 80101 with a C++ counterpart, 70200, each given by Id
    /// plus a display label.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("answer = 42\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // declare one int local, then print it with %d\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(operators: ["="]),
        references: [
            new ClangLessonReference(80101, "%d format specifier"),
            new ClangLessonReference(70200, "The C++ sibling: int local printed via std::cout"),
        ]);
}
