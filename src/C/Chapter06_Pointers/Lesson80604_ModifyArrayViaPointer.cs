/*
 * Defines the lesson in which a function scales every element of the caller's array through a
 * pointer parameter. main passes xs (decayed to int*), the count 4 and the factor 10, and
 * scale_all rewrites each slot in place. main then prints the changed values. Traced through, {1,
 * 2, 3, 4} times 10 becomes {10, 20, 30, 40}, printed as four lines to match "10\n20\n30\n40\n".
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter06_Pointers;

// ========================================================================
// Chapter 6.Pointers — Lesson 80604 — Modifying an array through a pointer.
//
// Challenge: `void scale_all(int* xs, int n, int k)` multiplies each element
// by `k`. `main` calls it with `{1,2,3,4}` and `k=10`, then prints each
// element on a separate line.
// Validation: stdout must equal `10\n20\n30\n40\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80604_ModifyArrayViaPointer : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisite 80603 covers pointer arithmetic. The tags list both arrays and functions, since
    /// the solution uses both.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80604,
        "Modify an array through a pointer parameter",
        "Mutate a whole array in-place by combining pointers, loops, and parameters.",
        LessonCategory.CPointers,
        Difficulty: 3,
        Prerequisites: new[] { 80603 },
        Tags: new[] { "c", "pointers", "arrays", "functions" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 40,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// n has to be passed because the pointer carries no length. With n = 4, the loop over 0 to n -
    /// 1 touches exactly the four elements.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: array parameters are pointers, so edits inside the function affect caller data.",
        "Above `main`, define `void scale_all(int* xs, int n, int k)` that walks `xs` from index 0 to `n - 1` and multiplies each element by `k` in place.",
        "Inside `main`, declare `int xs[4] = {1, 2, 3, 4};`, call `scale_all(xs, 4, 10);`, then print each element on its own line.",
        "Expected output: the four lines `10`, `20`, `30`, `40`."
    };

    /// <summary>
    /// The skeleton leaves the for header as (...), so the learner writes the loop bounds
    /// themselves.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Inside `scale_all`, loop from `0` to `n - 1` and update `xs[i]` with multiplication.",
        "After calling the function, print all items to verify in-place changes.",
        "Skeleton:\n`void scale_all(int* xs, int n, int k) { for (...) { xs[i] = xs[i] * k; } }`\n`// in main: call helper, then print array`"
    };

    /// <summary>
    /// The prints must come after the call to scale_all; printing before it would show 1 to 4. Each
    /// element goes on its own line here, unlike the single summary line in 80501.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("10\n20\n30\n40\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "// define scale_all to multiply each element by k\n\n" +
            "int main(void) {\n" +
            "    // call scale_all, then print each updated element\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80504, "Passing an array to a function (read-only version)"),
            new ClangLessonReference(80602, "Pass-by-pointer (this is the same idea, applied to arrays)"),
            new ClangLessonReference(70604, "The C++ alternative: pass `std::vector<int>&` and mutate via subscript")
        });
}
