/*
 * Defines the lesson in which a `void` C function takes an `int` count and prints `Hello` that
 * many times in a `for` loop, called once as `say_hello(3)`. `Metadata` chains it after 80400. The
 * instructions fix the names and the count. The hints leave the function name and count as
 * placeholders. `BuildClangPlan` supplies a c17 starter and the exact expected stdout.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter04_Functions;

public sealed class Lesson80401_FunctionWithParameters : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites point at 80400, the previous lesson, so each Chapter 4 lesson unlocks the
    /// next; the difficulty stays at 2.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80401,
        Title: "A function with parameters",
        Description: "Send data into a function so one function can handle many inputs.",
        Category: LessonCategory.CFunctions,
        Difficulty: 2,
        Prerequisites: [80400],
        Tags: ["c", "functions", "parameters"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 25,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: parameters are named inputs that a function receives from the caller.",
        @"Above `main`, define a function `say_hello(int times)` (no return value) whose body prints the line `Hello` followed by a newline `times` times. Use a `for` loop.",
        "Inside `main`, call `say_hello(3);` exactly once.",
        "Expected output: the line `Hello` three times, each on its own line."
    };

    /// <summary>
    /// The verbatim line doubles its quotes to emit `printf("&lt;line&gt;\n")` with a literal
    /// backslash-n. The surrounding plain strings join the skeleton lines with real newlines.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Define one `int` parameter in the function header and use it as a loop limit.",
        "Inside the function, print once per iteration in a `for` loop.",
        "Skeleton:\n" +
        "`void <name>(int times) {`\n" +
        @"`    for (int i = 0; i < times; i++) { printf(""<line>\n""); }`" + "\n" +
        "`}`\n" +
        "`// inside main`\n" +
        "`<name>(<count>);`"
    };

    /// <summary>
    /// Worked trace: `say_hello(3)` runs the loop for i = 0, 1, 2, printing `Hello\n` three times.
    /// That gives exactly the expected string below, so any other count or a missing newline
    /// changes the output.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("Hello\nHello\nHello\n"),
            starter: "#include <stdio.h>\n\n// define a function that uses an int parameter in a loop\n\nint main(void) {\n    // call your function with one argument\n    return 0;\n}\n",
            // Empty: parameter syntax teaches shape, parameter names are user-chosen.
            ClangLessonIntroduced.Empty,
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80400, "The shape of a function definition"),
                new ClangLessonReference(70401, "The C++ sibling: function with parameters (with a bonus C++-only default-argument example)")
            });
}
