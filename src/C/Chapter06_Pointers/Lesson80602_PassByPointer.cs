/*
 * Defines the lesson in which a helper function changes the caller's variable through an int
 * pointer parameter. The value moves from main's x (21) to &x, then to the helper's p. There *p =
 * *p * 2 stores 42 back into x, and main prints it. The assertion string "x = 42\n" is that traced
 * result.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter06_Pointers;

// ========================================================================
// Chapter 6.Pointers — Lesson 80602 — Pass-by-pointer (the workaround).
//
// Challenge: Implement `void double_in_place(int* p)`, then call it from
// `main` so the caller's `x` is mutated.
// Validation: stdout must equal `x = 42\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80602_PassByPointer : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisite 80601 supplies the write-through-pointer step that this lesson moves inside a
    /// function.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80602,
        "Pass-by-pointer: a function modifies your variable",
        "Let a function modify caller data by passing an address instead of a copy.",
        LessonCategory.CPointers,
        Difficulty: 3,
        Prerequisites: new[] { 80601 },
        Tags: new[] { "c", "pointers", "functions", "pass-by-pointer" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 38,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The helper is defined above main so that a declaration is in scope at the call. C17 has no
    /// implicit function declarations.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: passing `&variable` lets a function change that original variable.",
        "Above `main`, define `void double_in_place(int* p)` whose body assigns `*p = *p * 2;`.",
        "Inside `main`, declare `int x = 21;`, call `double_in_place(&x);`, then print one line `x = 42` followed by a newline."
    };

    /// <summary>
    /// In *p = *p * 2, both sides dereference p. The right side reads 21, and the left side stores
    /// 42 back into the same int.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "In the helper, dereference `p` on both sides of assignment to update pointed data.",
        "In `main`, pass `&x` so the function receives x's address.",
        "Skeleton:\n`void <name>(int* p) { *p = *p * 2; }`\n`int x = <start>;`\n`<name>(&x);`\n`printf(\"x = %d\\n\", x);`"
    };

    /// <summary>
    /// The starter has one comment above main for the helper and one inside main for the call,
    /// which shows where each piece goes. The references contrast 80401's pass-by-value with the
    /// pointer version used here.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("x = 42\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "// define a helper that doubles the value at pointer p\n\n" +
            "int main(void) {\n" +
            "    // pass x by address, then print changed x\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80601, "Writing through a pointer (the same mechanism, just inside a function)"),
            new ClangLessonReference(80401, "Plain function parameters (pass-by-VALUE — recap)"),
            new ClangLessonReference(70601, "The C++ alternative: pass-by-reference (no `*` or `&` at the call site)")
        });
}
