/*
 * Defines the recursion challenge, which also introduces the ternary operator. The learner writes
 * factorial as a single return statement that chooses between the base case and the recursive
 * step. The Clang plan expects the one result line for factorial(5).
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter04_Functions;

public sealed class Lesson70405_Recursion : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70405,
        Title: "Recursion and the ternary operator",
        Description: "Build a recursive function that solves a big problem by reducing it to smaller ones.",
        Category: LessonCategory.CppFunctions,
        Difficulty: 3,
        Prerequisites: [70404],
        Tags: ["cpp", "functions", "recursion", "ternary", "factorial"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 29,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Trace: factorial(5) = 5 * factorial(4) = 5 * 4 * 3 * 2 * factorial(1). factorial(1) hits the
    /// base case and returns 1, so the result is 120 and the line is "5! = 120".
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: recursion needs a clear base case and a step that moves toward that base case.",
        "Above `main`, define `int factorial(int n)` that returns `1` when `n` is at most `1`, and `n * factorial(n - 1)` otherwise.",
        "Use the ternary operator `?:` so the entire body is a single `return` statement.",
        "Inside `main`, call `factorial(5)` and stream the result. Expected line: `5! = 120` (newline at the end).",
    ];

    /// <summary>
    /// The base case tests n &lt;= 1 rather than n == 1, so factorial(0) and negative arguments
    /// return 1 instead of recursing further.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The ternary operator looks like `condition ? value-if-true : value-if-false` and is the expression-level equivalent of `if`/`else`. It returns a value, so it works inside `return`.",
        "Each recursive call pushes a frame on the call stack until the base case (`n <= 1`) is reached, then frames unwind multiplying as they go.",
        "Syntax skeleton: `int factorial(int n) { return <base-check> ? <base-value> : <recursive-case>; }`.",
    ];

    /// <summary>
    /// The expected stdout is "5! = 120\n". The introduced set names ?:, and the references point
    /// back to 70404 and 70402 as well as the C counterpart 80405.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("5! = 120\n"), """
            #include <iostream>

            // Define factorial recursively with one return statement

            int main() {
                // Call factorial and print the result
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(operators: ["?:"]),
        references:
        [
            new ClangLessonReference(70404, "Logical || / ! — predicates that return values"),
            new ClangLessonReference(70402, "Returning a value (the recursive case is just another return)"),
            new ClangLessonReference(80405, "The C sibling: same recursion with the same ternary shape"),
        ]);
}
