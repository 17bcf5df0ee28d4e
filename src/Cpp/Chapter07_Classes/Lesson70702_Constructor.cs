namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter07_Classes;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70702 — Constructors and member init lists.
/// Reference: <c>cpp/7-classes/3-constructor.md</c>.
///
/// A constructor is a special member function: it has NO return type,
/// it shares its NAME with the class, and the compiler calls it
/// automatically when an instance is being created. The body is
/// optional; what really matters is the MEMBER INITIALIZER LIST,
/// the `: x(px), y(py)` segment between the parameter list and the
/// body. It runs BEFORE the body, and it's how const-/reference-/
/// no-default-constructible members get initialised (the body would
/// be too late for those — by then they already need values).
///
/// In a struct, the constructor is implicitly public; we'll learn (in
/// 70703) how `class` flips that default and hides the field-level
/// representation.
/// </summary>
public sealed class Lesson70702_Constructor : CppLessonStrategyBase
{
    /// <summary>
    /// Depends on the member-function lesson, so learners meet methods before constructors. The
    /// order value 8 is the same as in lessons 70703 and 70704, so this number alone does not order
    /// them; the prerequisite chain does.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppConstructor,
        Title: "Constructors and member init lists",
        Description: "Use a constructor to guarantee objects start in a valid state right away.",
        Category: LessonCategory.CppClasses,
        Difficulty: 3,
        Prerequisites: new[] { LessonId.CppMemberFunction },
        Tags: new[] { "cpp", "struct", "constructor", "init-list" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 44,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Point p(3, 4) has to feed the same 3 and 4 as the previous lesson, so the expected line
    /// stays "manhattan = 7". If the constructor arguments here change, the checker string has to
    /// change with them.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: constructors run automatically during object creation and set up member fields.",
        "Define a struct with a constructor: `struct Point { int x; int y; Point(int px, int py) : x(px), y(py) {} int manhattan() { return x + y; } };`.",
        "Inside `main`, declare `Point p(3, 4);` — the constructor is called automatically with `3` and `4`.",
        "Stream `manhattan = 7` followed by a newline.",
    };

    /// <summary>
    /// The last-but-one hint points ahead to 70703 for the class/struct access default. That only
    /// holds while 70703 lists this lesson as its prerequisite.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "A constructor is a member function with NO return type and the SAME NAME as the class/struct. It runs automatically when an instance is created. `Point(int px, int py) : x(px), y(py) {}` says: 'when you build a Point with two ints, initialise the `x` field from the first int and the `y` field from the second.'",
        "The part after the colon is the MEMBER INITIALIZER LIST. It runs BEFORE the constructor body. The body (the empty `{}` at the end) does nothing extra here, but it's where you'd put any logic that has to run after the fields are set up.",
        "Why a member init list instead of assignment inside the body? Because for `const` members, references, and types-without-default-construction, the init list is the ONLY way to initialise them — the body assignment would assume they were already initialised, which fails. Build the habit now.",
        "Constructors are public-by-default in a `struct`, so callers can reach them from outside. We'll see how `class` flips that default in Lesson 70703.",
        "Syntax skeleton: define constructor with an init list, then construct an instance and call a method.",
    };

    /// <summary>
    /// Same exact output as 70701, so only the instructions make the learner write a constructor;
    /// the checker would also pass a struct with fields set by assignment. No new tokens are
    /// introduced, which matches the trailing comment on the introduced line.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("manhattan = 7\n"),
        starter:
            "#include <iostream>\n\n" +
            "// Define Point with constructor and manhattan() method\n\n" +
            "int main() {\n" +
            "    // Construct Point in one line and print result\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Empty, // no new lexemes; uses member access + `:`-init-list already-taught pieces
        references: new[]
        {
            new ClangLessonReference(LessonId.CppMemberFunction, "Adding member functions (the constructor IS a special member function)"),
            new ClangLessonReference(LessonId.CMakeSchedulerEvent, "The C equivalent: a `make_point(int x, int y)` free function that returns the struct"),
        });
}
