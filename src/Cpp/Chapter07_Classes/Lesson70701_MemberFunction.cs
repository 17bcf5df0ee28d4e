namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter07_Classes;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70701 — Member functions.
/// Reference: <c>cpp/7-classes/1-member-functions.md</c>.
///
/// First step into OOP territory: a struct can carry BEHAVIOUR, not just
/// data. A member function is a function DEFINED INSIDE the struct body —
/// and inside that body, the struct's own fields are visible WITHOUT any
/// "p." qualifier (because there's an implicit `this` pointer pointing at
/// the current instance). From outside, you call the method through the
/// dot operator, the same way you read a field.
///
/// This lesson sets up the mental model for the rest of Chapter 07:
/// data + the functions that manipulate that data live in the same place.
/// In C, the same idea is a struct + a function that takes the struct as
/// its first argument — the C++ shape just moves the function inside the
/// type, and unlocks encapsulation in lesson 70703.
/// </summary>
public sealed class Lesson70701_MemberFunction : CppLessonStrategyBase
{
    /// <summary>
    /// Catalogue entry for this lesson. Prerequisites name the plain-struct lesson, so it must be
    /// in the catalogue for this one to unlock; the tags, order and shape feed the course listing
    /// and the grader choice below.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppMemberFunction,
        Title: "Member functions",
        Description: "Give your type behavior by adding a method that uses its own fields.",
        Category: LessonCategory.CppClasses,
        Difficulty: 2,
        Prerequisites: new[] { LessonId.CppStructBasics },
        Tags: new[] { "cpp", "struct", "methods", "member-function" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 43,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter goes unused; the steps are fixed text. The numbers they give (x = 3, y =
    /// 4) must add up to the 7 that the checker in BuildClangPlan expects, so change both together.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: methods let data and actions live together in the same type.",
        "Define `struct Point { int x; int y; int manhattan() { return x + y; } };` above `main`. The `manhattan` function is defined INSIDE the struct — it's a member function.",
        "Inside `main`, declare a `Point p;`, set `p.x = 3;` and `p.y = 4;`, and stream `manhattan = 7` followed by a newline. Call the method as `p.manhattan()`.",
    };

    /// <summary>
    /// The hints mention Lesson 70703 by number, so renumbering that lesson means editing this text
    /// too. No hint gives away the exact output line; only the instructions do.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "A member function is a function defined inside the struct body. From within the function, the struct's fields (`x`, `y`) are visible without any qualifier — `return x + y;` reads the CURRENT INSTANCE'S fields. There is an implicit `this` pointer behind the scenes; we'll meet it explicitly only when it matters.",
        "From outside, you call the method through the dot operator: `p.manhattan()` — same dot, just applied to a function instead of a field. Conceptually: 'ask this Point for its manhattan number.'",
        "Member functions are C++'s answer to the C idiom of `int manhattan(Point p)` (a free function taking the struct as its first parameter). The shapes are equivalent in mechanism; the C++ shape reads more naturally for OO-style code and unlocks encapsulation in Lesson 70703.",
        "Syntax skeleton: add a method inside the struct, then call it with `instance.method()`.",
    };

    /// <summary>
    /// The learner's program must print exactly "manhattan = 7" and one newline: 3 + 4 = 7. A
    /// missing newline, extra spaces or any other output fails the StdoutEquals check. The starter
    /// code already compiles and returns 0 but prints nothing, so it fails as handed out.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("manhattan = 7\n"),
        starter:
            "#include <iostream>\n\n" +
            "// Define Point with fields and a manhattan() method\n\n" +
            "int main() {\n" +
            "    // Create a Point and call its method\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Empty,
        references: new[]
        {
            new ClangLessonReference(LessonId.CppStructBasics, "The plain struct (this lesson adds methods to it)"),
            new ClangLessonReference(LessonId.CMakeStructFromScratch, "The C equivalent: write a separate free function `int manhattan(Point p)` and call it as `manhattan(p)`"),
        });
}
