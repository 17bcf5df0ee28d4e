/*
 * Defines the if/else challenge, where exactly one of two messages is printed. Metadata chains it
 * after the first-conditional lesson 80300. The instructions fix a = 3 and b = 5, and the Clang
 * plan asserts the single line that comparison produces and records `else` and `<` as introduced.
 * With 3 < 5 true, the if arm runs and prints `b wins\n`. Output that also includes `a wins` would
 * not equal the expected text, which is how the one-arm rule shows up in grading.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter03_ControlFlow;

/// <summary>
/// `if`/`else` chooses exactly one of two arms, so the program always reports
/// exactly one outcome.
/// </summary>
public sealed class Lesson80301_TwoWayBranch : CLessonStrategyBase
{
    /// <summary>
    /// Tags list "less-than" beside "if-else" because `&lt;` is the comparison operator this lesson
    /// introduces.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80301,
        Title: "If / else: two-way branch",
        Description: "Branch into two outcomes so your program can react to different values.",
        Category: LessonCategory.CControlFlow,
        Difficulty: 2,
        Prerequisites: [80300],
        Tags: ["c", "control-flow", "if-else", "less-than"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 19,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The instructions fix the values, which fixes the branch taken; swapping a and b would make
    /// the else arm run and require the assertion to read `a wins\n` instead.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `if`/`else` guarantees exactly one of two branches runs.",
        "Declare two `int` locals: `a = 3` and `b = 5`.",
        "If `a` is less than `b`, print `b wins` followed by a newline; otherwise print `a wins` followed by a newline.",
        "The grader expects exactly one line of output — never both.",
    ];

    /// <summary>
    /// The skeleton keeps both printf calls inside one if/else, so only one of them can run on any
    /// pass.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Keep both outcomes in one `if (...) { ... } else { ... }` structure.",
        "Use `<` for strict less-than in the condition.",
        "Skeleton: `if (<left> < <right>) { printf(\"<first message>\\n\"); } else { printf(\"<second message>\\n\"); }`",
    ];

    /// <summary>
    /// `if` is not listed in introduced because it comes from lesson 80300, which the first
    /// reference points to.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("b wins\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // use if/else so exactly one line is printed\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(
            keywords: ["else"],
            operators: ["<"]),
        references: [
            new ClangLessonReference(80300, "The `if` keyword"),
            new ClangLessonReference(70301, "The C++ sibling: if/else two-way branch"),
        ]);
}
