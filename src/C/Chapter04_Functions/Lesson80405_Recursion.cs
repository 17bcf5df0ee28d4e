/*
 * Defines the lesson in which a recursive `factorial(n)` is written as one ternary `return`, with
 * `main` printing `factorial(5)`. `Metadata` chains it after 80404. The instructions fix the base
 * case `n <= 1` and the single-statement body. The hints show the ternary shape with the base
 * limit and value left as placeholders. `BuildClangPlan` supplies the c17 starter, the expected
 * stdout, and `?:` as the introduced operator.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter04_Functions;

public sealed class Lesson80405_Recursion : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80405,
        Title: "Recursion and the ternary operator",
        Description: "Write your first self-calling function and control its stop case clearly.",
        Category: LessonCategory.CFunctions,
        Difficulty: 3,
        Prerequisites: [80404],
        Tags: ["c", "functions", "recursion", "ternary", "factorial"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 29,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Using `n &lt;= 1` rather than `n == 1` as the stop test also ends the recursion for 0 and
    /// negative inputs, which return 1.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: recursion solves a big problem by reducing it to a smaller version of itself.",
        "Above `main`, define `int factorial(int n)` that returns `1` when `n` is at most `1`, and `n * factorial(n - 1)` otherwise.",
        "Use the ternary operator `?:` so the entire body is a single `return` statement.",
        "Inside `main`, call `factorial(5)` and print the result. Expected line: `5! = 120`. Newline at the end."
    };

    /// <summary>
    /// The recursive branch calls itself with `n - 1`, so every call moves toward the base case;
    /// without that step the calls never stop.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Use ternary shape inside `return`: condition ? base-result : recursive-result.",
        "The recursive branch must move toward the base case by using a smaller argument.",
        "Skeleton:\n" +
        "`int <name>(int n) {`\n" +
        "`    return n <= <base limit> ? <base value> : n * <name>(n - 1);`\n" +
        "`}`\n" +
        @"`printf(""<label> %d\n"", <name>(<test input>));`"
    };

    /// <summary>
    /// Worked trace: `factorial(5)` gives 5 * 4 * 3 * 2 * `factorial(1)`, and `factorial(1)`
    /// returns 1, so the result is 120. It prints `5! = 120\n`, the asserted line. The references
    /// also cite 80402, since the recursive case is an ordinary return.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("5! = 120\n"),
            starter: "#include <stdio.h>\n\n// define a recursive factorial using one ternary return\n\nint main(void) {\n    // call factorial and print the returned value\n    return 0;\n}\n",
            // The one new operator: the ternary `?:`.
            ClangLessonIntroduced.Of(null, null, null, new[] { "?:" }),
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80404, "Logical || / ! — predicates that return values"),
                new ClangLessonReference(80402, "Returning a value (the recursive case is just another return)"),
                new ClangLessonReference(70405, "The C++ sibling: recursion with the same ternary shape")
            });
}
