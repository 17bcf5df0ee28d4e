/*
 * Defines the lesson in which an array is passed to `print_all(int xs[], int n)` together with its
 * count, and the function prints `n` elements. `Metadata` chains it after 80503 at difficulty 3.
 * The instructions fix the array `{7, 8, 9, 10}` and the call. The hints forbid recomputing the
 * length inside the function. `BuildClangPlan` supplies the starter and the four expected lines.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter05_Arrays;

public sealed class Lesson80504_PassToFunction : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80504,
        Title: "Passing an array to a function (array-to-pointer decay)",
        Description: "Pass arrays into functions the real C way: pointer plus explicit length.",
        Category: LessonCategory.CArrays,
        Difficulty: 3,
        Prerequisites: [80503],
        Tags: ["c", "arrays", "functions", "decay", "pointers"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 34,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// In C, an array parameter declared as `int xs[]` is adjusted to `int *xs`. Inside the
    /// function, `sizeof(xs)` therefore gives the pointer's size, not 4 elements' worth, which is
    /// why `n` must be passed. The fifth instruction sends the student to the hints for this.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: function parameters receive an array as a pointer, so the length must be passed separately.",
        @"Above `main`, define `void print_all(int xs[], int n)` that prints each element of `xs` on its own line, using `n` as the count.",
        $"Inside `main`, declare `int xs[4] = {{7, 8, 9, 10}};` and call `print_all(xs, 4);`.",
        "Expected output: the four lines `7`, `8`, `9`, `10`.",
        "Read the hints carefully — there's a subtle but critical reason why the `4` has to be passed explicitly, and getting it wrong is one of C's classic bugs."
    };

    /// <summary>
    /// The hint against `sizeof(xs)` inside the function is the lesson's key rule. Using it there
    /// would make the loop count depend on pointer size rather than on the array.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"In the function, use `n` as the loop limit and read values through `xs[i]`.",
        "Do not recompute length with `sizeof(xs)` inside the function parameter context.",
        "Skeleton:\n" +
        @"`void print_all(int xs[], int n) {`" + "\n" +
        @"`    for (int i = 0; i < n; i++) { printf(""%d\n"", xs[i]); }`" + "\n" +
        @"`}`" + "\n" +
        "`// in main: print_all(<array>, <length>);`"
    };

    /// <summary>
    /// Worked trace: `print_all(xs, 4)` loops i = 0..3 and prints 7, 8, 9 and 10, each followed by
    /// a newline, matching the asserted string. The first reference ties the lesson back to where
    /// the sizeof idiom stops working.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("7\n8\n9\n10\n"),
            starter: "#include <stdio.h>\n\n// define a function that prints n elements from an array parameter\n\nint main(void) {\n    // declare an array and call print_all with its length\n    return 0;\n}\n",
            // Empty: the lesson reuses `for` and function concepts already learned.
            ClangLessonIntroduced.Empty,
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80503, "Why sizeof()/sizeof() breaks at function boundaries"),
                new ClangLessonReference(80401, "Functions that take parameters (a recap)"),
                new ClangLessonReference(70504, "The C++ alternative: std::vector knows its own length")
            });
}
