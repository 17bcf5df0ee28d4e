/*
 * Defines the lesson in which a C function returns a computed `int`, `double_it(x)` returning `x *
 * 2`, and `main` prints `double_it(5)` through `%d`. The metadata chains it after 80401. The
 * instructions name the function and the exact line. The hints show a return expression and a call
 * used directly as a printf argument. `BuildClangPlan` holds the c17 starter and the expected
 * stdout.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter04_Functions;

public sealed class Lesson80402_FunctionReturnsValue : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80402,
        Title: "A function that returns a value",
        Description: "Return computed results from a function so other code can reuse them.",
        Category: LessonCategory.CFunctions,
        Difficulty: 2,
        Prerequisites: [80401],
        Tags: ["c", "functions", "return"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 26,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The expected line quotes the call text itself, so the printf format must contain the literal
    /// `double_it(5) = ` label before `%d`.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: non-void functions send one value back to the caller with `return`.",
        "Above `main`, define a function `int double_it(int x)` that returns `x * 2`.",
        "Inside `main`, call `double_it(5)` and print the result using `printf` and `%d`. Expected line: `double_it(5) = 10`.",
        "End the printed line with a newline."
    };

    /// <summary>
    /// The last skeleton line is verbatim so the inner quotes and `\n` appear exactly as C source.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Make the function body a return expression that uses the parameter.",
        "Then call the function inside `printf` as the `%d` value argument.",
        "Skeleton:\n" +
        "`int <name>(int x) { return <expression using x>; }`\n" +
        @"`printf(""<label> %d\n"", <name>(<input>));`"
    };

    /// <summary>
    /// Worked trace: `double_it(5)` returns 5 * 2 = 10. The printf prints `double_it(5) = 10` plus
    /// a newline, which has to equal the asserted string byte for byte.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("double_it(5) = 10\n"),
            starter: "#include <stdio.h>\n\n// define a function that returns an int value\n\nint main(void) {\n    // call the function and print its returned value\n    return 0;\n}\n",
            // Empty: the return value is introduced conceptually first.
            ClangLessonIntroduced.Empty,
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80401, "Functions that take parameters but don't return a value"),
                new ClangLessonReference(70402, "The C++ sibling: returning a value (plus the C++-only overloading example)")
            });
}
