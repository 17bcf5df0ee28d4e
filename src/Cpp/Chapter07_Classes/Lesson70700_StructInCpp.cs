using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter07_Classes;

/// <summary>Lesson 70700 (Chapter 5.2, exercise 70.0 -- C++: a `struct` in C++).</summary>
/// <remarks>
/// Position 42 in the C++ numbering, first lesson of chapter 7 (Classes).
///
/// CONCEPT. C++ has the same `struct` keyword as C, but its use is
/// *much* shorter:
///
///     struct Point { int x; int y; };   // C++ — same definition
///     Point p;                          // declare a Point; NO typedef needed
///     p.x = 3;
///     p.y = 4;
///
/// That `Point p;` line is the C++ payoff. In C you had to write either
/// `typedef struct {int x; int y;} Point;` (so the bare token `Point`
/// became a type name) or you had to write `struct Point p;` at every
/// declaration site. C++ lets you say `Point p;` on its own.
///
/// CONCEPT. The closing `}` of a `struct` definition still needs the
/// trailing `;`. C++ inherits that quirk from C. Without it, the next
/// token after `}` is parsed as if it continued the struct declaration.
///
/// LESSON. Lesson 70701 introduces *member functions* — behaviour that
/// lives inside the struct. Lesson 70703 switches `struct` to `class` with
/// `private:` members, which closes off the dot operator from outside the class.
///
/// CONCEPT. We keep the dot operator (`p.x`) here on purpose: students stay
/// comfortable with direct field access until 70703 demands the change.
///
///   1. ABOVE `int main()`, define `struct Point { int x; int y; };`
///      (with the trailing `;` after the closing brace).
///   2. Inside `main`, declare `Point p;` and set `p.x = 3;` then `p.y = 4;`.
///   3. Print `(3, 4)\n` with one `std::cout <<` chain.
///
/// C SIBLING. Lessons 80700 and 80701 show the C version: `struct Point`
/// at every use site, or the `typedef` workaround.
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`.
/// Hints stress two things: bare-token `Point p;` with NO `typedef`, and
/// the dot operator for field access.
/// </remarks>
public sealed class Lesson70700_StructInCpp : CppLessonStrategyBase
{
    /// <summary>Lesson 70700 uses a plain two-member struct; compile default matches object-shape lessons (C++17).</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70700,
        Title: "C++ structs: like C, but more usable",
        Description: "Create your first custom C++ type so related values can travel together.",
        Category: LessonCategory.CppClasses,
        Difficulty: 2,
        Prerequisites: new[] { 70605 },
        Tags: new[] { "cpp", "struct", "dot" },
        EstimatedMinutes: 6,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 42,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Four instruction lines: define the type (mention of `struct`), instruct on the trailing `;`,
    /// call out that C++ drops the extra keyword, show the `.x` / `.y` writes, and end on the exact "(3, 4)" text.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Section opener: tell the reader why a named struct type is the cheapest way to group related values.
        "Big idea: a `struct` groups related data fields into one reusable type.",
        // The definition with the trailing semicolon spelled out.
        "Above `main`, define `struct Point { int x; int y; };` (don't forget the trailing semicolon after the closing brace).",
        // Cheaply builds trust: the instruction explicitly spells out the opposite of C's ceremony so the student can witness the payoff in their own lesson.
        "Inside `main`, declare `Point p;` (no `struct` keyword needed — that's C++'s rule).",
        // We state the write path explicitly; the read path appears implicitly in the `<<` sequence.
        "Set `p.x = 3;`, `p.y = 4;`, and stream `(3, 4)` followed by a newline.",
    };

    /// <summary>Four hints; the reminders are the `typedef`-free type name, public-by-default members and the dot operator.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Chapter 7 introduces the mental model: same struct definition as C, but the type name is usable directly.
        "C++ keeps the same struct definition syntax as C, but it gives you the type name without needing `typedef`. `struct Point { ... };` lets you write `Point p;` directly. (You CAN still write `struct Point p;` — it's valid — but it's not idiomatic C++.)",
        // Key detail the student should internalize: these are public-by-default members. That is the word 70703 later changes.
        "In C++, `struct` members default to PUBLIC. Anyone can read or write `p.x` from outside the struct. We'll see how to hide members with `class` + `private:` in Lesson 70703.",
        // Keep the hint grounded in the action the learner will have to type.
        "The dot operator `.` works exactly as in C: `p.x` reads or writes the named field.",
        // Structural beats; the fixture checks stdout.
        "Syntax skeleton: define `struct <Name> { <field>; <field>; };`, then create an instance and print field values.",
    };

    /// <summary>
    /// Grading for this lesson: stdout must match <c>(3, 4)\\n</c>.
    /// The introduced keyword is <c>struct</c> and the introduced punctuation is <c>.</c>.
    /// <c>references</c> point back to 70605 and to the C siblings 80700 and 80701.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("(3, 4)\n"),
        starter: "#include <iostream>\n\n// Define a Point struct with x and y fields\n\nint main() {\n    // Create a Point, set fields, and print coordinates\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(keywords: new[] { "struct" }, operators: new[] { "." }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70605, "Compile-error grading — closes Chapter 6"),
            new ClangLessonReference(80700, "The C sibling: same syntax, but you must say `struct Point` at every use site"),
            new ClangLessonReference(80701, "The C `typedef` workaround — unnecessary in C++")
        });
}
