/*
 * Defines the lesson on guarding a dereference with a NULL check. print_if_present takes one
 * pointer and chooses a branch: a non-null pointer is read with *p and its value printed, while
 * NULL prints a fixed message and reads nothing. main calls it with &x (42) first and NULL second.
 * The two lines therefore appear in that order: "value = 42\nnothing to print\n".
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter06_Pointers;

// ========================================================================
// Chapter 6.Pointers — Lesson 80605 — Never dereference a null pointer.
//
// Challenge: `void print_if_present(int* p)` prints `value = N` if `p` is
// not NULL, `nothing to print` if it is NULL. Call it once with a real
// address and once with NULL.
// Validation: stdout must equal `value = 42\nnothing to print\n`. Body
// shape: ClassMembers.
// ========================================================================

public sealed class Lesson80605_NullAndValidation : CLessonStrategyBase
{
    /// <summary>
    /// The prerequisite is 80604, and the tags add null and defensive to the pointer tags.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80605,
        "NULL and pointer validation",
        "Write safer pointer code by checking for missing addresses before use.",
        LessonCategory.CPointers,
        Difficulty: 3,
        Prerequisites: new[] { 80604 },
        Tags: new[] { "c", "pointers", "null", "defensive" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 41,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The assertion fixes the order of the two calls. Swapping them reverses the lines and fails
    /// the exact match.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: `NULL` means 'points to nothing', so dereference must be guarded.",
        "Above `main`, define `void print_if_present(int* p)` that prints `value = N` (with `N` being the int pointed at) when `p` is NOT NULL, and `nothing to print` when `p` IS NULL. Each output line ends with a newline.",
        "Inside `main`, declare `int x = 42;` and call the function TWICE: first as `print_if_present(&x);`, then as `print_if_present(NULL);`.",
        "Expected output: `value = 42` followed by `nothing to print`, each on its own line."
    };

    /// <summary>
    /// The skeleton tests p == NULL first, so *p is evaluated only in the else branch, where p
    /// holds a real address.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Branch first on null check, then dereference only in the non-null branch.",
        "Make two calls from `main`: one real address and one `NULL`.",
        "Skeleton:\n`void print_if_present(int* p) {`\n`    if (p == NULL) { printf(\"<missing message>\\n\"); }`\n`    else { printf(\"<value label> %d\\n\", *p); }`\n`}`"
    };

    /// <summary>
    /// ClangLessonIntroduced.Of is called positionally here, with NULL in the second argument and
    /// the other three null, unlike the named forms used in other lessons. stdio.h defines NULL, so
    /// the starter's single include is enough.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("value = 42\nnothing to print\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "// define a null-safe pointer printing helper\n\n" +
            "int main(void) {\n" +
            "    // call helper with a real address, then with NULL\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(null, new[] { "NULL" }, null, null),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80604, "Modifying arrays via pointer (where NULL inputs would crash)"),
            new ClangLessonReference(80600, "Address-of and dereference (the operation NULL guards)")
        });
}
