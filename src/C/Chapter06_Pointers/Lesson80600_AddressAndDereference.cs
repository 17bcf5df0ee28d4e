/*
 * Defines the first pointers lesson, in which the learner stores x's address in p and prints the
 * value read through *p. The assertion string is the same whether printf receives x or *p, since
 * both evaluate to 42. The requirement to read through the pointer is stated only in the
 * instruction and hint text.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter06_Pointers;

// ========================================================================
// Chapter 6.Pointers — Lesson 80600 — Address-of and dereference.
//
// Challenge: Declare `int x = 42;`, declare a pointer `int* p = &x;`. Print
// one line `x = 42` followed by a newline — the `42` must come through the
// pointer (use `*p` as the value).
// Validation: stdout must equal `x = 42\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80600_AddressAndDereference : CLessonStrategyBase
{
    /// <summary>
    /// The category switches to CPointers and difficulty rises to 3. Prerequisite 80505 is also the
    /// first reference in the plan, which ties this lesson to the end of the arrays chapter.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80600,
        "Address-of and dereference",
        "Meet pointers by connecting a variable to its memory address and reading through it.",
        LessonCategory.CPointers,
        Difficulty: 3,
        Prerequisites: new[] { 80505 },
        Tags: new[] { "c", "pointers", "address-of", "dereference" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 36,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The last instruction pins the exact line x = 42, with its trailing newline, to match the
    /// assertion.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: a pointer stores an address, and dereferencing reads the value at that address.",
        "Declare an `int` local `x = 42`.",
        "Declare a `pointer to int` named `p` and set it to the address of `x`: `int* p = &x;`.",
        "Print one line `x = 42` followed by a newline — but the `42` must come through the pointer (i.e. use `*p`, not `x`, as the value supplied to `%d`)."
    };

    /// <summary>
    /// The skeleton leaves only &lt;value&gt; open. Filled with 42, it prints "x = 42\n".
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Set up the pair first: `int x = ...;` then `int* p = &x;`.",
        "Use `*p` as the `%d` value argument to prove you are reading through the pointer.",
        "Skeleton: `int x = <value>; int* p = &x; printf(\"x = %d\\n\", *p);`"
    };

    /// <summary>
    /// This lesson records &amp; as its introduced operator. The starter returns 0 without printing
    /// anything, so it fails the assertion until the learner adds code.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("x = 42\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // create x and pointer p, then print using *p\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(operators: new[] { "&" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80505, "Variable-length arrays — closes Chapter 5"),
            new ClangLessonReference(70600, "The C++ alternative: references as aliases (no syntax overhead at use-site)")
        });
}
