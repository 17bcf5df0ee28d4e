/*
 * Defines the lesson that introduces `&&` through a predicate function `in_range(x, low, high)`
 * returning 1 or 0, whose result drives an `if` in `main`. `Metadata` chains it after 80402. The
 * instructions fix the inclusive bounds and the call. The hints show two comparisons joined and
 * returned directly. `BuildClangPlan` supplies a c17 starter, the expected stdout, and `&&`
 * recorded as the newly introduced operator.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter04_Functions;

public sealed class Lesson80403_LogicalAnd : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80403,
        Title: "Guard clauses with &&",
        Description: "Build a yes/no helper function by combining conditions with logical AND.",
        Category: LessonCategory.CFunctions,
        Difficulty: 2,
        Prerequisites: [80402],
        Tags: ["c", "functions", "logical-and", "predicate"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 27,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Both bounds are inclusive ("at least" and "no greater than"), so `x == low` and `x == high`
    /// must also return 1.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: predicate functions return 1 or 0, so conditions become reusable.",
        "Above `main`, define `int in_range(int x, int low, int high)` that returns `1` when `x` is at least `low` AND no greater than `high`, and `0` otherwise.",
        "Inside `main`, call `in_range(7, 1, 10)` and use its result with `if` to print `in range` (followed by a newline) when the result is `1`.",
        "Expected output: a single line `in range`."
    };

    /// <summary>
    /// Each side of `&amp;&amp;` is hinted as a complete comparison, because a chained form such as
    /// `low &lt;= x &lt;= high` compiles in C but does not test a range.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Use two comparisons joined with `&&`; each side should be a complete comparison.",
        "Return that combined expression directly from the function.",
        "Skeleton:\n" +
        "`int <predicate>(int x, int low, int high) {`\n" +
        "`    return <lower check> && <upper check>;`\n" +
        "`}`\n" +
        @"`if (<predicate>(<value>, <low>, <high>)) { printf(""<message>\n""); }`"
    };

    /// <summary>
    /// Worked trace: `in_range(7, 1, 10)` evaluates 7 &gt;= 1 (true) &amp;&amp; 7 &lt;= 10 (true),
    /// which gives 1. The `if` therefore prints `in range\n`, the asserted output. The references
    /// also point back to 80301 for the `if` itself.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("in range\n"),
            starter: "#include <stdio.h>\n\n// define a predicate function that combines two checks with &&\n\nint main(void) {\n    // call your predicate and print when true\n    return 0;\n}\n",
            // The one new operator: `&&`.
            ClangLessonIntroduced.Of(null, null, null, new[] { "&&" }),
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80402, "Functions that return a value"),
                new ClangLessonReference(80301, "The if/else two-way branch"),
                new ClangLessonReference(70403, "The C++ sibling: guard clauses with &&")
            });
}
