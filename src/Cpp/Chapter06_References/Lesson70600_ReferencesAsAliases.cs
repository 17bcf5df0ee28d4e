namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter06_References;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70600 — References as aliases.
/// Reference: <c>cpp/6-references/1-reference-basics.md</c>.
///
/// Closes Chapter 5 (std::array) and opens Chapter 6 — references.
/// A reference is a sealed alias: `int& r = x;` means 'r is another name
/// for the int x'. There is no copy, no pointer, no extra storage — the
/// compiler binds the name. After binding, reading `r` reads `x`, writing
/// `r` writes `x`, and there is no language-level way to re-aim `r` at
/// some other variable. That sealedness is what makes references useful
/// for function parameters (70601) — they're guaranteed not-null and
/// type-checked, in a way that raw C pointers are not.
///
/// In C, the equivalent is a pointer (`int* p = &x;`), which gives you
/// the same aliasing power but adds nulls, dereferencing, and re-seating
/// (Tier 8). C++ references are how big C++ codebases avoid that footgun
/// while keeping the same by-reference power.
/// </summary>
public sealed class Lesson70600_ReferencesAsAliases : CppLessonStrategyBase
{
    /// <summary>
    /// Opens the references chapter and needs the std::array lesson. Its MigrationSourceLessonId of
    /// 36 comes just before the later lessons' 37–39.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppReferences,
        Title: "A reference is an alias",
        Description: "Learn that a reference is a second name for the same value, not a separate copy.",
        Category: LessonCategory.CppReferences,
        Difficulty: 2,
        Prerequisites: new[] { LessonId.CppStdArrayUse },
        Tags: new[] { "cpp", "references", "alias" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 36,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Read x directly, not through r. Otherwise the printed 100 would not show that the write
    /// reached the original variable; the checker still accepts either, since it sees only "x =
    /// 100".
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: references act like aliases, so changing the alias changes the original variable.",
        "Declare `int x = 42;`.",
        "Declare a reference to it: `int& r = x;`. The `&` between `int` and `r` is the reference-qualifier, not address-of.",
        "Assign through the reference: `r = 100;`.",
        "Stream one line `x = 100` followed by a newline — read `x` directly (not through `r`) to prove the assignment reached the original variable.",
    };

    /// <summary>
    /// The third hint points to Lesson 80600 for the C address-of operator. That cross-link lives
    /// only in this text, not in crossLessonReferences.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "`int& r = x;` reads as 'let `r` be another name for the int `x`'. `r` is not a separate variable — it's an alias. Reading `r` reads `x`. Writing `r` writes `x`. There is no `*` or `&` required at the use-site, unlike C pointers.",
        "Two rules to internalise: a reference must be initialised when declared (`int& r;` is a compile error), and once bound it cannot be re-seated to refer to a different variable. A reference is 'a sealed alias' — bind once, then it IS that thing.",
        "The `&` here is positionally identical to C's address-of operator (`&x` returns a pointer in C — Lesson 80600). C++ overloads the same character: when `&` appears in a TYPE (`int&`), it's the reference qualifier; when `&` appears as a unary OPERATOR applied to an lvalue, it's still address-of (and returns a pointer just like C). Context disambiguates.",
        "Syntax skeleton: `int x = <start>; int& r = x; r = <new-value>;` then print `x`.",
    };

    /// <summary>
    /// The value starts at 42 and becomes 100 after `r = 100;`. Only the final value is checked.
    /// The &amp; introduced here is reused without being introduced again in 70601.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("x = 100\n"),
        starter:
            "#include <iostream>\n\n" +
            "int main() {\n" +
            "    // Bind a reference alias and prove both names share one value\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(operators: new[] { "&" }),
        references: new[]
        {
            new ClangLessonReference(LessonId.CppStdArrayUse, "std::array — closes Chapter 5"),
            new ClangLessonReference(LessonId.CReadNestedArrayField, "The C alternative: pointers (more ceremony — `int* p = &x; *p = 100;`)"),
        });
}
