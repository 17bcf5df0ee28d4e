/*
 * Defines the lesson where the learner passes a vector by non-const reference to `scale_all`,
 * which multiplies each element in place before `main` prints the results. `Metadata` places it in
 * the references category at difficulty 3, after 70603. The builders return fixed text.
 * `BuildClangPlan` supplies the starter and the expected output of the scaled values.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter06_References;

public sealed class Lesson70604_ModifyVectorViaReference : CppLessonStrategyBase
{
    /// <summary>
    /// Difficulty 3 is one above the collections lessons, and Category switches to `CppReferences`.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70604,
        Title: "Modifying a vector through a reference",
        Description: "Switch from read-only access to intentional in-place updates through a reference.",
        Category: LessonCategory.CppReferences,
        Difficulty: 3,
        Prerequisites: new[] { 70603 },
        Tags: new[] { "cpp", "references", "vector", "mutation" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 40,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Worked case: `{1, 2, 3, 4}` with `k = 10` becomes `{10, 20, 30, 40}`, giving the four
    /// expected lines. Changing either value means changing the assertion.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: removing `const` gives a function write access, so use it only when mutation is the goal.",
        @"Above `main`, define `void scale_all(std::vector<int>& xs, int k)` that multiplies every element of `xs` by `k` in place. Use a classic `for` loop with `xs.size()` as the upper bound.",
        @"Inside `main`, declare `std::vector<int> xs = {1, 2, 3, 4};`, call `scale_all(xs, 10);`, then stream every element on its own line.",
        @"Expected output: the four lines `10`, `20`, `30`, `40`."
    };

    /// <summary>
    /// The hints warn that `auto x : xs` copies each element, so only the `auto&amp;` form or
    /// indexed assignment changes the caller's vector and yields the expected output.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"Same parameter shape as 70603, just without `const`. The function now has permission to modify the caller's vector — and idiomatically it should ONLY have that permission when it actually needs it. Adding `const` whenever you can is C++'s 'const-correctness' discipline.",
        @"Inside the function, `xs[i] = xs[i] * k;` is the natural shape. Range-`for` would also work, but range-`for` with `auto x : xs` gives you a COPY of each element; to mutate, you'd need `for (auto& x : xs) x = x * k;` (a non-const reference) — both shapes work, and you'll see both in real codebases.",
        @"Syntax skeleton: `void scale_all(std::vector<int>& xs, int k) { <loop>; xs[i] = xs[i] * k; }`."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("10\n20\n30\n40\n"),
        starter: @"#include <iostream>
#include <vector>

// Define scale_all to mutate vector elements in place

int main() {
    // Create data, scale it, then print updated values
    return 0;
}
",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70603, "The const-ref version (read-only)"),
            new ClangLessonReference(70601, "Pass-by-reference for plain ints (the same idea, on a vector)"),
            new ClangLessonReference(80604, "The C analogue: modify an array through a pointer")
        });
}
