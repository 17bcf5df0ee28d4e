/*
 * Defines the lesson on variable-length arrays: `int xs[n]` is sized by a variable, filled in one
 * loop and printed in a second. `Metadata` chains it after 80504. The instructions fix `n = 4` and
 * the fill formula. The hints lay out the declare, fill and print order. `BuildClangPlan` is the
 * only plan here that restricts the permitted C standards.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter05_Arrays;

public sealed class Lesson80505_VariableLengthArrays : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80505,
        Title: "Variable-length arrays (C99)",
        Description: "Try a runtime-sized array and understand when this C feature is useful or risky.",
        Category: LessonCategory.CArrays,
        Difficulty: 3,
        Prerequisites: [80504],
        Tags: ["c", "arrays", "vla", "c99", "historical"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 35,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The fill formula `(i + 1) * 10` with i running from 0 to below 4 gives 10, 20, 30, 40. `n`
    /// must be declared before `xs`, because the array length reads its value.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: variable-length arrays (VLAs) use a runtime expression for size.",
        "Declare an `int n = 4;` (think of `n` as 'computed at runtime' even though we're hard-coding it for the lesson).",
        "Declare `int xs[n];` — a variable-length array. This is illegal in C89 (the array length must be a compile-time constant) but legal in C99 onward.",
        "Initialise the elements with a `for` loop: `xs[i] = (i + 1) * 10;` for each `i` from `0` up to `n`.",
        "Print each element on its own line. Expected output: `10`, `20`, `30`, `40`."
    };

    /// <summary>
    /// Filling and printing are separate loops, so every element is written before any is read. The
    /// elements of a VLA start uninitialised.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Declare `n` first, then declare the array using `n` in brackets.",
        "Use one loop to fill values and another to print values.",
        "Skeleton:\n" +
        "`int n = <runtime size>;`\n" +
        "`int xs[n];`\n" +
        "`for (...) { xs[i] = <formula>; }`\n" +
        @"`for (...) { printf(""%d\n"", xs[i]); }`"
    };

    /// <summary>
    /// `allowedStandards` lists only C99 and later, the standards that accept `int xs[n]`, and the
    /// default `c17` is among them. The asserted output is the four filled values, one per line.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("10\n20\n30\n40\n"),
            starter: "#include <stdio.h>\n\nint main(void) {\n    // create a VLA with n, fill it in a loop, then print each element\n    return 0;\n}\n",
            // Empty: VLAs use existing declaration + loop + printf wiring.
            ClangLessonIntroduced.Empty,
            allowedStandards: new[] { "c99", "c11", "c17", "c23" },
            references: new[]
            {
                new ClangLessonReference(80504, "Passing arrays + lengths to functions"),
                new ClangLessonReference(80500, "Compile-time fixed-size arrays — the C89 way"),
                new ClangLessonReference(70500, "The C++ alternative: std::vector grows at runtime safely")
            });
}
