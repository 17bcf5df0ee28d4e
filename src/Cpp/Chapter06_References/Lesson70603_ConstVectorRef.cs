namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter06_References;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70603 — Chapter capstone: pass vectors by const reference.
/// Reference: <c>cpp/6-references/4-vector-by-const-ref.md</c>.
///
/// Connects two threads: references (the topic of this chapter) and
/// vectors (Lesson 70504, Tier 5 forward reference). Lesson 70504
/// passed `std::vector<int> xs` to a function by VALUE — which copies
/// the whole vector at the call site. That's fine for small vectors but
/// expensive for big ones, and even for small ones the COPY is
/// gratuitous: a function that READS the vector and PRINTS each
/// element does not need a copy.
///
/// `const std::vector<int>& xs` is THE canonical signature for that
/// function. The reference means no copy is made (the function works
/// directly on the caller's vector). The const means the function
/// cannot accidentally modify the caller's vector — the compiler makes
/// any write through `xs` a compile-time error.
///
/// In C, the same shape is `void f(const int* arr, size_t n)` — a
/// pointer-to-const + count. C++ with `const vector<int>&` is much
/// more expressive (carries the size with the type) while compiling
/// to the same machine code (a const pointer under the hood).
///
/// This is the lesson that closes Chapter 6 (references).
/// </summary>
public sealed class Lesson70603_ConstVectorRef : CppLessonStrategyBase
{
    /// <summary>
    /// Closes the references chapter. Its only prerequisite is the const lesson, although it also
    /// refers back to the vector lesson in Tier 5.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppConstVectorRef,
        Title: "Passing a vector by const-reference",
        Description: "Use the common C++ pattern for reading large vectors efficiently and safely.",
        Category: LessonCategory.CppReferences,
        Difficulty: 2,
        Prerequisites: new[] { LessonId.CppConst },
        Tags: new[] { "cpp", "const", "references", "vector", "idiomatic" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 39,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Four elements give four output lines in vector order: 7, 8, 9, 10. Range-for keeps that
    /// order, and the checker needs exactly those four lines.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: `const std::vector<int>&` avoids copying big data while preventing edits in the function.",
        "Above `main`, define `void print_all(const std::vector<int>& xs)` that streams every element of `xs` on its own line. Use a range-based `for`.",
        "Inside `main`, declare `std::vector<int> xs = {7, 8, 9, 10};` and call `print_all(xs);`.",
        "Expected output: the four lines `7`, `8`, `9`, `10`.",
    };

    /// <summary>
    /// The third hint names Lesson 70604 for the non-const vector reference. No lesson with that
    /// number is listed among this chapter's references.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Compare the parameter type with Lesson 70504's `std::vector<int> xs` (pass-by-value, which COPIES the whole vector). `const std::vector<int>& xs` does the opposite: no copy is made, and the function cannot modify the caller's vector. That's the modern C++ default for 'function that reads but does not mutate a collection'.",
        "Inside the function, range-`for` works the same way — it iterates the elements regardless of whether the vector is held by value or by reference.",
        "Why `const`? Without it, the parameter would be `std::vector<int>& xs` (Lesson 70604), which DOES give the function permission to modify the caller's vector. `const` is the type-level promise that prevents accidental mutation.",
        "Syntax skeleton: `void print_all(const std::vector<int>& xs) { for (...) { ... } }`, then call it from `main`.",
    };

    /// <summary>
    /// The starter code already includes &lt;vector&gt;, so the learner's std::vector compiles
    /// without adding headers. A by-value parameter would print the same four lines, so the checker
    /// cannot tell copy from reference.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("7\n8\n9\n10\n"),
        starter:
            "#include <iostream>\n#include <vector>\n\n" +
            "// Define print_all using a const-reference parameter\n\n" +
            "int main() {\n" +
            "    // Build a vector and pass it to print_all\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Empty, // pure combination of prior lexemes
        references: new[]
        {
            new ClangLessonReference(LessonId.CppVectorAsAnythingDeclarative, "The forward-referenced Tier 5 lesson — pass-by-value version (this lesson completes that pedagogical promise)"),
            new ClangLessonReference(LessonId.CppConst, "`const` and references-to-const — the building blocks"),
        });
}
