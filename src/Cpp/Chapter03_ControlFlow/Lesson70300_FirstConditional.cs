/*
 * Defines the graded "first conditional" C++ challenge. The metadata places it in the control-flow
 * chapter after lesson 70203. The instruction and hint lists are fixed literals. The Clang plan
 * pairs starter code with the exact stdout a correct answer prints, so all three Build methods
 * must describe the same program.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter03_ControlFlow;

public sealed class Lesson70300_FirstConditional : CppLessonStrategyBase
{
    /// <summary>
    /// Id 70300 is the value later lessons cite, as 70301 does in Prerequisites and in its
    /// ClangLessonReference list.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70300,
        Title: "Your first conditional",
        Description: "Use your first decision check so code runs only when a condition is true.",
        Category: LessonCategory.CppControlFlow,
        Difficulty: 2,
        Prerequisites: [70203],
        Tags: ["cpp", "control-flow", "if", "equality"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 18,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The instructions fix n at 0, so a correct program always takes the if branch and prints one
    /// line. The expected stdout in BuildClangPlan depends on n staying 0.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `if` lets a program choose whether to run code based on a true/false check.",
        "Declare an `int` local `n = 0`.",
        "If `n` equals zero, print the line `zero` followed by a newline. If `n` is anything else, print nothing.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The `if` statement has the same shape as in C: `if (condition) statement;`. The condition is wrapped in parentheses and is a single expression.",
        "Equality is `==`, just like in C — and the `=` / `==` confusion is just as painful here. Modern compilers warn about `if (x = 0)` (assignment-in-condition), but you should not rely on the warning to catch you.",
        "Syntax skeleton: `int n = <value>; if (n == <target>) { std::cout << \"<text>\\n\"; }`.",
    ];

    /// <summary>
    /// Trace for the expected text: n == 0 holds, so the single print runs and stdout is "zero\n".
    /// Changing n or the printed word means changing this string too. The raw string literal drops
    /// the indentation shared with its closing quotes, so the starter code begins at column zero.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("zero\n"), """
            #include <iostream>

            int main() {
                // Use if to print only when the condition matches
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(keywords: ["if"], operators: ["=="]),
        references:
        [
            new ClangLessonReference(70200, "Storing values in named locals"),
            new ClangLessonReference(80300, "The C sibling: first conditional"),
        ]);
}
