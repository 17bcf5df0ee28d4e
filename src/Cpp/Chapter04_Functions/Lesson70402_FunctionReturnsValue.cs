/*
 * Defines the C++ challenge on return values and overloading by parameter count. The learner
 * writes two functions named sum and calls each one from main. The Clang plan expects two labelled
 * result lines in a fixed order, with the labels printed literally alongside the values.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter04_Functions;

public sealed class Lesson70402_FunctionReturnsValue : CppLessonStrategyBase
{
    /// <summary>
    /// Difficulty rises to 3 here, and the chain continues from 70401 through Prerequisites.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70402,
        Title: "Returning a value, and overloading",
        Description: "Learn overloading: two functions can share one name when their parameter lists differ.",
        Category: LessonCategory.CppFunctions,
        Difficulty: 3,
        Prerequisites: [70401],
        Tags: ["cpp", "functions", "return", "overloading"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 26,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The overloads differ only in the number of parameters. sum(5) resolves to the one-argument
    /// version and returns 5. sum(3, 4) resolves to the two-argument version and returns 3 + 4 = 7.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: overloads let one function name handle closely related jobs with different inputs.",
        "Above `main`, define `int sum(int x)` returning `x`.",
        "Below it (or above — order doesn't matter as long as both are above `main`), define a SECOND function ALSO called `sum`, this time `int sum(int x, int y)` returning `x + y`.",
        "Inside `main`, call both: stream `sum(5) = 5` (from the one-argument version), then on a new line stream `sum(3, 4) = 7` (from the two-argument version).",
        "Expected output: those two lines, in order, each terminated by a newline.",
    ];

    /// <summary>
    /// The hints contrast the lesson with C, where a second function with the same name is
    /// rejected. This matches the note on the 80402 reference below.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "C++ permits two functions to share a name as long as their parameter lists differ in number, types, or both. The compiler picks which one to call by looking at the arguments at the call site. C does not allow this — there, the linker would reject the second definition.",
        "We're overloading by COUNT here (1 vs 2 parameters). Overloading by TYPE works the same way; we'll see that variant once `double` enters the picture in a later chapter.",
        "Each function still needs its own body. They share nothing except the name.",
        "Syntax skeleton: `int sum(<one-param>) { ... }` plus `int sum(<two-params>) { ... }`, then call both versions.",
    ];

    /// <summary>
    /// The expected text is "sum(5) = 5\nsum(3, 4) = 7\n". The spaces around = and after the comma
    /// are part of the exact match, so printing only the numbers, or printing the lines in the
    /// other order, fails. The introduced set is empty, as in 70401.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("sum(5) = 5\nsum(3, 4) = 7\n"), """
            #include <iostream>

            // Define two sum overloads (one-arg and two-arg)

            int main() {
                // Call both overloads and print their results
                return 0;
            }
            """,
            ClangLessonIntroduced.Empty,
        references:
        [
            new ClangLessonReference(70401, "Parameters and default arguments"),
            new ClangLessonReference(80402, "The C sibling: returning a value (C does not support overloading)"),
        ]);
}
