namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter06_References;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70602 — `const` in practice.
/// Reference: <c>cpp/6-references/3-const-reference-params.md</c>.
///
/// `const` is the keyword for 'this cannot be changed'. Applied to a
/// local (`const int x = 42;`) it makes the variable read-only at the
/// type level — the compiler refuses any write. Applied to a reference
/// (`const int& r = x;`) it makes the REFERENCE read-only — from `r`
/// you cannot write through to `x`, even though `x` itself is mutable
/// elsewhere.
///
/// In function signatures, `const T&` parameters are the modern C++
/// idiom for 'function that only reads, and we don't want any copy
/// either' (as opposed to pass-by-value which copies away the
/// performance benefit, or pass-by-non-const-reference which lets the
/// function accidentally mutate the caller's data).
///
/// In C, `const` exists in similar form too — a pointer-to-const is the
/// C analogue of a reference-to-const: the holder cannot write through
/// it, although the underlying memory may still change elsewhere.
/// </summary>
public sealed class Lesson70602_Const : CppLessonStrategyBase
{
    /// <summary>
    /// Needs pass-by-reference first so that `const int&amp;` builds on a reference the learner has
    /// already bound. SubcategoryId 2 matches the rest of the chapter.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppConst,
        Title: "const: immutable locals and references-to-const",
        Description: "Use `const` to protect values from accidental changes and share them safely.",
        Category: LessonCategory.CppReferences,
        Difficulty: 2,
        Prerequisites: new[] { LessonId.CppPassByReference },
        Tags: new[] { "cpp", "const", "references", "immutability" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 38,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The value must be printed through r, but the checker only sees "answer = 42", so printing
    /// answer directly also passes.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: `const` turns 'please don't change this' into a compile-time rule.",
        "Declare `const int answer = 42;`. Once initialised, the value cannot be changed — any attempt to assign to `answer` is a compile error.",
        "Declare a reference-to-const: `const int& r = answer;`. The reference promises (at the type level) that whoever holds it will not modify the underlying value.",
        "Stream one line `answer = 42` followed by a newline, supplying the value through `r`.",
    };

    /// <summary>
    /// The third hint places C's const in "Tier 8 / Strings". That is a claim about course ordering
    /// that only this text makes.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "`const` applied to a variable makes it read-only at the type level. The compiler refuses any write — `answer = 7;` would not compile.",
        "`const int& r` is a reference whose holder CANNOT write through it. Even if the underlying variable is modifiable, the reference is a read-only window onto it. This is the linchpin of C++'s pass-by-const-reference idiom (Lesson 70603) — the function gets the cheap view without the ability to mess with the caller's data.",
        "C also has `const` (we just haven't introduced it in the C ladder yet — it lands in Tier 8 / Strings). Same keyword, very similar semantics.",
        "Syntax skeleton: `const int <name> = <value>; const int& <alias> = <name>;` then print through the alias.",
    };

    /// <summary>
    /// Introduces the keyword const here; 70603 relies on it without introducing it again. The
    /// expected output is the single line "answer = 42" with its newline.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("answer = 42\n"),
        starter:
            "#include <iostream>\n\n" +
            "int main() {\n" +
            "    // Declare const data and read it through a const reference\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(new[] { "const" }),
        references: new[]
        {
            new ClangLessonReference(LessonId.CppPassByReference, "References that DO modify (this lesson is the const-everything counterpart)"),
        });
}
