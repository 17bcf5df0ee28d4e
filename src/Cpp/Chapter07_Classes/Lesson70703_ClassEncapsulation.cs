namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter07_Classes;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70703 — Encapsulation: `class`, `private`, `public`.
/// Reference: <c>cpp/7-classes/3-class-and-access.md</c>.
///
/// `struct` exposes everything by default. `class` flips the default to
/// `private`. Beyond that, `class` and `struct` are nearly identical:
/// access specifiers still spell out the public/private boundary
/// explicitly; mixing specifiers inside one class is legal (and
/// common, even if production code prefers consistency).
///
/// Lesson 70702 constructed `Point p(3, 4);` from outside the class.
/// This lesson moves the fields to `private`, the methods to `public`,
/// and reads back the same behaviour — the fields are now hidden from
/// outside code (a constructor is still public because users need to
/// be able to create instances).
///
/// C has no class-equivalent: every C struct's fields are always
/// "public" from a C point-of-view. That difference is part of why C++
/// idioms feel different from C idioms.
/// </summary>
public sealed class Lesson70703_ClassEncapsulation : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisite is the constructor lesson because the private fields can only be set through
    /// the public constructor. SubcategoryId 3 and order 8 are shared with its neighbours, as the
    /// code stands.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppClassPrivatePublic,
        Title: "Encapsulation: class, private, public",
        Description: "Protect internal data with encapsulation so callers use safe public methods.",
        Category: LessonCategory.CppClasses,
        Difficulty: 3,
        Prerequisites: new[] { LessonId.CppConstructor },
        Tags: new[] { "cpp", "class", "private", "public", "encapsulation" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 45,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The last step asks the learner only to imagine p.x = 99; the checker runs just the submitted
    /// program. A submission holding that line would fail to compile and so could never match the
    /// expected output.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: `class` plus `private`/`public` controls what outside code is allowed to touch.",
        "Replace `struct Point` from Lesson 70702 with `class Point`. Add an explicit `private:` section for `x` and `y`, and an explicit `public:` section for the constructor and `manhattan` method.",
        "Inside `main`, declare `Point p(3, 4);` and stream `manhattan = 7` followed by a newline (same as 70702).",
        "Once it compiles, try (mentally — don't actually submit) writing `p.x = 99;` in `main`. The compiler would reject it because `x` is `private`. The constructor is the only way in.",
    };

    /// <summary>
    /// The third hint ties the access-specifier colon to range-for, which it assumes came earlier
    /// in the course. Keep it in step with that ordering if lessons move.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "`class` and `struct` are nearly identical in C++. The ONE difference: in a `class`, members default to `private`; in a `struct`, they default to `public`. That's it. Otherwise they have the same machinery (member functions, constructors, destructors, inheritance...).",
        "Convention: most C++ codebases use `struct` for plain data types where every field is naturally public (small math types, network-packet records) and `class` for types where you want encapsulation. We follow that convention here.",
        "The shape is `class Point { private: ... public: ... };`. The `:` after `private` and `public` is the access-specifier colon — different USE from the same character in range-`for`, but the same character. Everything between an access specifier and the next access specifier (or the closing brace) has that access level.",
        "Syntax skeleton: `class <Name> { private: ... public: <constructor>; <method>; };` then construct and call method.",
    };

    /// <summary>
    /// Output stays "manhattan = 7", the same as 70702, so a leftover struct solution also passes.
    /// The checker cannot tell private from public. This lesson introduces the keywords class,
    /// private and public, which 70704 and 70705 then use without introducing them again.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("manhattan = 7\n"),
        starter:
            "#include <iostream>\n\n" +
            "// Define Point as a class with private data and public API\n\n" +
            "int main() {\n" +
            "    // Construct Point and print its manhattan value\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(new[] { "class", "private", "public" }),
        references: new[]
        {
            new ClangLessonReference(LessonId.CppConstructor, "Constructors (the building block — now ENFORCED by `private`)"),
            new ClangLessonReference(LessonId.CppStructBasics, "struct vs class — the only difference is the default access level"),
            new ClangLessonReference(LessonId.CMakeStructFromScratch, "C has no equivalent: C structs are always 'all fields public'"),
        });
}
