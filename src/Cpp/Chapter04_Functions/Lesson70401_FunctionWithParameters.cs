/*
 * Defines the C++ challenge on parameters and default arguments, the first lesson in the functions
 * chapter shown here. The learner writes a function with one defaulted parameter and calls it
 * twice. The Clang plan expects the combined output of both calls. The starter code has a comment
 * placeholder above main, where the function definition goes.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter04_Functions;

public sealed class Lesson70401_FunctionWithParameters : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisites and the first reference both name 70400, the lesson that introduces the shape
    /// of a function definition.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70401,
        Title: "Parameters and default arguments",
        Description: "Send data into a function, then use a default value when a caller leaves an argument out.",
        Category: LessonCategory.CppFunctions,
        Difficulty: 2,
        Prerequisites: [70400],
        Tags: ["cpp", "functions", "parameters", "default-arguments"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 25,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The two calls are fixed in the instructions. say_hello(3) prints three lines, and
    /// say_hello() falls back to times = 1 and prints one more, giving 3 + 1 = 4 lines in total.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: parameters make functions flexible, and default arguments provide a built-in fallback.",
        "Above `main`, define `void say_hello(int times = 1)`. Its body must stream the line `Hello` followed by a newline `times` times. Use a `for` loop.",
        "Inside `main`, call the function TWICE: first as `say_hello(3);`, then as `say_hello();` (no arguments, so the default kicks in).",
        "Expected output: three `Hello` lines from the first call, then one more from the second call — four total, each on its own line.",
    ];

    /// <summary>
    /// These hints state the C++ rule that defaults may only sit at the end of the parameter list,
    /// and that the default applies at the call site, not inside the body.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "C++ lets a parameter declare a default value: `void say_hello(int times = 1)` means callers MAY omit the argument; when they do, `times` is set to `1` for that call. C has no equivalent — there, the same idiom would need two functions (one with the argument, one wrapper without).",
        "Default arguments are only allowed at the end of the parameter list. `void f(int a = 1, int b)` is a compile error; `void f(int a, int b = 1)` is fine.",
        "Inside the function body, `times` behaves like any other local — you can read it, you can compare it. The default value is only consulted at the CALL SITE when the caller omits the argument.",
        "Syntax skeleton: `void say_hello(int times = <default>) { for (...) { ... } }` then call once with a value and once with no value.",
    ];

    /// <summary>
    /// All four expected lines are identical, so stdout confirms only the total count of four. It
    /// cannot show which call printed which line. ClangLessonIntroduced.Empty is passed
    /// positionally, where the control-flow lessons pass a named introduced: argument with keywords
    /// or operators.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("Hello\nHello\nHello\nHello\n"), """
            #include <iostream>

            // Define a function with one parameter and a default

            int main() {
                // Call your function once with an argument, once without
                return 0;
            }
            """,
            ClangLessonIntroduced.Empty,
        references:
        [
            new ClangLessonReference(70400, "The shape of a function definition"),
            new ClangLessonReference(80401, "The C sibling: parameters (C does not support default arguments)"),
        ]);
}
