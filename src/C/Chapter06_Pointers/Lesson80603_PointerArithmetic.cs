/*
 * Defines the lesson that reads an array element with pointer arithmetic instead of a subscript.
 * The array {10, 20, 30, 40, 50} decays to a pointer to its first element. Adding 2 moves the
 * pointer two ints forward, so *(p + 2) reads 30 and the program prints "xs[2] = 30\n".
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter06_Pointers;

// ========================================================================
// Chapter 6.Pointers — Lesson 80603 — Pointer arithmetic.
//
// Challenge: Read `xs[2]` using pointer arithmetic on a pointer into the
// array, then print one line `xs[2] = 30` followed by a newline.
// Validation: stdout must equal `xs[2] = 30\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80603_PointerArithmetic : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisite 80602 is the previous pointer lesson. The plan's references add 80500 for
    /// subscripting and 80504 for decay.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80603,
        "Pointer arithmetic",
        "See how array indexing is built on top of pointer movement.",
        LessonCategory.CPointers,
        Difficulty: 3,
        Prerequisites: new[] { 80602 },
        Tags: new[] { "c", "pointers", "arithmetic", "arrays" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 39,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Offsets count elements, not bytes: p + 2 advances by 2 * sizeof(int) bytes. This instruction
    /// text names Lesson 80504, which the plan also lists as a reference.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: pointer arithmetic moves by elements, not single bytes.",
        "Declare `int xs[5] = {10, 20, 30, 40, 50};` and `int* p = xs;` (the array decays to a pointer to its first element — see Lesson 80504).",
        "Print one line `xs[2] = 30` followed by a newline, but compute the `30` via pointer arithmetic: `*(p + 2)`."
    };

    /// <summary>
    /// The printed label still reads xs[2] even though the value comes from *(p + 2). The label
    /// matches only because the offset is 2.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Point `p` at the first element, then offset by `+ 2` to reach the third element.",
        "Dereference the offset pointer in the `printf` value position.",
        "Skeleton: `int* p = <array>; printf(\"<label> %d\\n\", *(p + <offset>));`"
    };

    /// <summary>
    /// Five elements allow offsets 0 to 4. Offset 2 lands on the third value, 30, which is the
    /// number in the assertion.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("xs[2] = 30\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // use pointer + offset and dereference for the printed value\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80602, "Pass-by-pointer (the function-call mechanism)"),
            new ClangLessonReference(80500, "Array subscripting (here unmasked as pointer arithmetic)"),
            new ClangLessonReference(80504, "Array-to-pointer decay — why `int* p = xs;` works at all")
        });
}
