/*
 * Defines the challenge that restates counting as a for loop with the counter declared in its
 * header. Metadata chains it after the while lesson 80302. The instructions require counting 1
 * through 5 inclusive, and the Clang plan asserts five lines and records `for` and `<=` as
 * introduced. Traced: i runs 1, 2, 3, 4, 5 and stops once it reaches 6, printing
 * `1\n2\n3\n4\n5\n`. Both the starting value and the inclusive bound differ from the while lesson,
 * so the two assertions differ.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter03_ControlFlow;

/// <summary>
/// `for` bundles initialisation, condition, and update into one compact loop header.
/// C99 onward: declare the loop variable INSIDE the header (`for (int i = 1; ...)`)
/// so the counter's scope is the loop alone — the modern C idiom this lesson teaches.
/// </summary>
public sealed class Lesson80303_ForLoop : CLessonStrategyBase
{
    /// <summary>
    /// The title calls this the same loop restated, but the range differs from the while lesson: 1
    /// to 5 here against 0 to 4 there.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80303,
        Title: "For: the same loop, restated",
        Description: "Pack loop setup, condition, and update into a clean `for` pattern.",
        Category: LessonCategory.CControlFlow,
        Difficulty: 2,
        Prerequisites: [80302],
        Tags: ["c", "control-flow", "for", "loops"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 21,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The header declaration `for (int i = 1; ...)` needs C99 or later, and the plan's std value
    /// of c17 covers it.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `for` is the same loop idea as `while`, written in one compact header.",
        "Use a `for` loop to print the numbers 1 through 5 inclusive on separate lines.",
        "Declare the loop variable INSIDE the `for` header — `for (int i = 1; ...; ...)`. This scopes it to the loop and is the modern C idiom (C99 onward).",
        "Use the inclusive comparison operator `<=` so the loop runs for `i = 5` as well.",
    ];

    /// <summary>
    /// Using `&lt;` instead of `&lt;=` would stop after 4 and drop the final `5` line, so the
    /// output would not equal the assertion.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use header slots in order: initialise; test; update.",
        "For inclusive end value, use `<=` instead of `<`.",
        "Skeleton: `for (int i = <start>; i <= <end>; i++) { printf(\"%d\\n\", i); }`",
    ];

    /// <summary>
    /// The starter keeps no loop variable outside main's body, leaving the learner to declare `i`
    /// inside the for header as the instructions ask.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("1\n2\n3\n4\n5\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // write one for-loop that prints each value on its own line\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(
            keywords: ["for"],
            operators: ["<="]),
        references: [
            new ClangLessonReference(80302, "The same loop spelled as `while`"),
            new ClangLessonReference(70303, "The C++ sibling: for-loop equivalent"),
        ]);
}
