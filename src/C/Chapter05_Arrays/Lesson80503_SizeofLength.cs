/*
 * Defines the lesson that computes a fixed array's element count as `sizeof(xs) / sizeof(xs[0])`,
 * stores it in `n`, and prints it. `Metadata` chains it after 80502. The instructions fix the
 * array and the variable name. The hints split the idiom into total bytes and bytes per element.
 * `BuildClangPlan` holds the starter, the expected stdout, and `sizeof` as the introduced item.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter05_Arrays;

public sealed class Lesson80503_SizeofLength : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80503,
        Title: "Array length with sizeof",
        Description: "Learn the standard C trick for finding fixed-array length safely.",
        Category: LessonCategory.CArrays,
        Difficulty: 2,
        Prerequisites: [80502],
        Tags: ["c", "arrays", "sizeof", "length"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 33,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// `$` with doubled braces again emits the literal C initializer `{1, 2, 3, 4, 5}`.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: `sizeof` reports byte size, so dividing by one element size gives element count.",
        $"Declare `int xs[5] = {{1, 2, 3, 4, 5}};`.",
        "Compute the length of `xs` using the idiom `sizeof(xs) / sizeof(xs[0])`. Store the result in an `int` named `n`.",
        "Print one line: `length = 5` followed by a newline."
    };

    /// <summary>
    /// Worked trace: with a 4-byte `int`, `sizeof(xs)` is 20 and `sizeof(xs[0])` is 4, so 20 / 4 =
    /// 5. The quotient stays 5 for any `int` width, because both sizes scale together.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Compute array length in two steps: total bytes, then bytes per element.",
        "Store the division result in `n`, then print `n` with `%d`.",
        "Skeleton:\n" +
        "`int n = sizeof(<array>) / sizeof(<array>[0]);`\n" +
        @"`printf(""length = %d\n"", n);`"
    };

    /// <summary>
    /// `sizeof` goes in the first argument slot of `Of`, unlike the operator lessons, which use the
    /// fourth. The expected output is `length = 5\n`.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("length = 5\n"),
            starter: "#include <stdio.h>\n\nint main(void) {\n    // compute array length with sizeof/sizeof, then print it\n    return 0;\n}\n",
            ClangLessonIntroduced.Of(new[] { "sizeof" }, null, null, null),
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80502, "Looping over an array (you no longer need to hard-code 5)"),
                new ClangLessonReference(70502, "The C++ alternative: std::vector::size() — a method, not a divide")
            });
}
