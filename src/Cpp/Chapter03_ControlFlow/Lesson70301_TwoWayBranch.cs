/*
 * Defines the if/else C++ challenge, chained after lesson 70300. The instructions fix both
 * operands and both messages. The Clang plan expects only the one line that those values select,
 * so the instructions and the expected stdout must change together.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter03_ControlFlow;

public sealed class Lesson70301_TwoWayBranch : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70301,
        Title: "If / else: two-way branch",
        Description: "Choose between two branches so exactly one message is printed.",
        Category: LessonCategory.CppControlFlow,
        Difficulty: 2,
        Prerequisites: [70300],
        Tags: ["cpp", "control-flow", "if-else", "less-than"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 19,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Trace: a = 3 and b = 5 make a &lt; b true, so only the first branch runs and prints "b
    /// wins". The "a wins" text never appears in the expected output.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `if`/`else` gives two paths, and only one path runs each time.",
        "Declare two `int` locals: `a = 3` and `b = 5`.",
        "If `a` is less than `b`, print `b wins` followed by a newline; otherwise print `a wins` followed by a newline.",
        "Exactly one line of output, never both.",
    ];

    /// <summary>
    /// The skeleton leaves the operands as placeholders, so the concrete values come only from the
    /// instructions above.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`else` attaches to the immediately-preceding `if`. The two branches are mutually exclusive.",
        "The less-than operator is `<` — strict less-than, same as in C. (You will see `<=>` — the three-way comparison operator — in the historical-evolution chapter, where it lands as a C++20 highlight.)",
        "Syntax skeleton: `if (<left> < <right>) { ... } else { ... }`",
    ];

    /// <summary>
    /// The expected stdout is a single line, so a program that prints both messages, or the wrong
    /// one, produces different text. The introduced set names else and &lt;, which are the
    /// additions on top of if and == from 70300.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("b wins\n"), """
            #include <iostream>

            int main() {
                // Branch to one of two outputs with if/else
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(keywords: ["else"], operators: ["<"]),
        references:
        [
            new ClangLessonReference(70300, "The `if` keyword"),
            new ClangLessonReference(80301, "The C sibling: if/else two-way branch"),
        ]);
}
