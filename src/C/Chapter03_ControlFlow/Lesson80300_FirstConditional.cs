/*
 * Defines the first branching challenge: the learner sets n = 0 and prints `zero` only when n
 * equals zero. Metadata moves into the control-flow category after lesson 80203. The instructions
 * and hints stress `==` over `=`, and the Clang plan asserts the single expected line and records
 * `if` and `==` as introduced. Because n starts at 0, a correct condition prints `zero\n`, while a
 * condition that stays false prints nothing, so the stdout assertion separates the two cases.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter03_ControlFlow;

/// <summary>
/// First time C makes a decision: `if (cond) stmt;`. The condition expects both
/// the keyword and an integer expression because C treats integers as truth values — `0` is
/// false, anything else is true.
/// </summary>
public sealed class Lesson80300_FirstConditional : CLessonStrategyBase
{
    /// <summary>
    /// Category changes to CControlFlow here, while Prerequisites still chains to the last
    /// operators lesson, 80203.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80300,
        Title: "Your first conditional",
        Description: "Make your program choose whether to print by checking a condition.",
        Category: LessonCategory.CControlFlow,
        Difficulty: 2,
        Prerequisites: [80203],
        Tags: ["c", "control-flow", "if", "equality"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 18,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The final instruction matches the plan, which passes only a stdout assertion, so the return
    /// value from main is not part of grading.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `if` runs code only when its condition is true.",
        "Declare an `int` local `n = 0`.",
        "If `n` equals zero, print the line `zero` followed by a newline. If `n` is anything else, print nothing.",
        "The marker is graded purely on what gets printed — there is no exit-code check here.",
    ];

    /// <summary>
    /// Mistyping `n = 0` inside the condition assigns 0, and C treats 0 as false, so nothing prints
    /// and the output no longer equals `zero\n`.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use `if (<condition>) <statement>;` or braces for a block.",
        "For comparison use `==`; do not use assignment `=` in the condition.",
        "Skeleton:\n`int n = <value>;`\n`if (n == <target>) { printf(\"<word>\\n\"); }`",
    ];

    /// <summary>
    /// introduced now lists a keyword as well as an operator, which is why Of is called with both
    /// keywords and operators.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("zero\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // declare n, then print only if the condition is true\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(
            keywords: ["if"],
            operators: ["=="]),
        references: [
            new ClangLessonReference(80200, "Storing values in named locals"),
            new ClangLessonReference(70300, "The C++ sibling: first conditional"),
        ]);
}
