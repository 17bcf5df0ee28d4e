/*
 * Defines the lesson on assigning through a dereferenced pointer, the write-side counterpart of
 * 80600. The learner stores 100 via *p and then prints x directly. The expected line "x = 100\n"
 * can therefore appear only if the store reached x itself; otherwise the starting value 0 is
 * printed.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter06_Pointers;

// ========================================================================
// Chapter 6.Pointers — Lesson 80601 — Writing through a pointer.
//
// Challenge: Declare `int x = 0;` and `int* p = &x;`. Assign `*p = 100;`.
// Print one line `x = 100` (newline at end) — read `x` directly to prove
// the write actually hit the original variable.
// Validation: stdout must equal `x = 100\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80601_WriteThroughPointer : CLessonStrategyBase
{
    /// <summary>
    /// Difficulty drops back to 2 while the category stays CPointers. The prerequisite is 80600,
    /// and lesson number 37 follows that lesson's 36.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80601,
        "Writing through a pointer",
        "Write through a pointer to update the original variable indirectly.",
        LessonCategory.CPointers,
        Difficulty: 2,
        Prerequisites: new[] { 80600 },
        Tags: new[] { "c", "pointers", "lvalue", "dereference" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 37,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The order of these steps matters. p must hold &amp;x before *p = 100 runs, and the print
    /// must come after the assignment, or the output shows 0.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: dereferencing on the left side of `=` writes into pointed-to memory.",
        "Declare an `int` local `x = 0`.",
        "Declare `int* p = &x;`.",
        "Assign through the pointer: `*p = 100;` (no direct assignment to `x`).",
        "Print one line `x = 100` (newline at end) — read `x` directly (not through the pointer) to prove the change reached the original variable."
    };

    /// <summary>
    /// In the skeleton, setting &lt;start&gt; to 0 and &lt;new value&gt; to 100 yields exactly "x =
    /// 100\n".
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "After `p` points to `x`, assigning `*p = ...` changes `x` itself.",
        "Print `x` directly to verify the write happened through the pointer path.",
        "Skeleton: `int x = <start>; int* p = &x; *p = <new value>; printf(\"x = %d\\n\", x);`"
    };

    /// <summary>
    /// Introduced is Empty, so no new operator or keyword is recorded for this lesson. The
    /// references pair the C write-through with its C++ reference analogue.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("x = 100\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // point to x, write through *p, then print x\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80600, "Reading through a pointer"),
            new ClangLessonReference(70600, "The C++ analogue: assigning through a reference (no `*` required at use-site)")
        });
}
