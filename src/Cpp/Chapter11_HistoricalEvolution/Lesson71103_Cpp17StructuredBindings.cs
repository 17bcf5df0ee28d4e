using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter11_HistoricalEvolution;

/// <summary>Lesson 71103 (Chapter 5.2, exercise 71.3 -- C++17 structured bindings: get multiple fields with one line).</summary>
/// <remarks>
/// Position 103 in chapter 11: third historical C++17 lesson.
///
/// CONCEPT. *Structured bindings* (C++17) let you unpack a compound object in
/// one Python- or JavaScript-like line:
///
///     std::pair<int, int> p{3, 4};
///     auto [x, y] = p;            // x = 3, y = 4 (in C++17)
///
/// The structured binding `[x, y]` declares new variables that bind to the
/// first and second values of the right-hand side. You can use it with any
/// tuple-like type: `std::pair`, `std::tuple`, plain structs with public
/// members, arrays... Before C++17, you'd write `int x = p.first; int y =
/// p.second;`. With structured bindings: prettier.
///
///   1. BUILD a `std::pair<int, int> point{3, 4};`.
///   2. UNPACK: `auto [x, y] = point;`.
///   3. PRINT `x = 3, y = 4`.
///
/// C SIBLING. C has no compound return type, so the closest equivalent is
/// writing the fields back manually:
///
///     struct Point { int x, y; };
///     struct Point p = {3, 4};
///     int x = p.x, y = p.y;
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`. Hint mentions
/// `[a, b] = ...` and the expected `x = 3, y = 4\n` output.
/// </remarks>
public sealed class Lesson71103_Cpp17StructuredBindings : CppLessonStrategyBase
{
    /// <summary>Lesson 71103 metadata; no custom preprocessing needed.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 71103,
        Title: "C++17: structured bindings",
        Description: "Unpack grouped data into separate names in one line with structured bindings.",
        Category: LessonCategory.CppHistorical,
        Difficulty: 3,
        Prerequisites: new[] { 71102 },
        Tags: new[] { "cpp", "cpp17", "history", "structured-bindings" },
        EstimatedMinutes: 5,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 103,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Four-step structured-binding ladder.
    /// We anchor on a fresh <c>std::pair&lt;int,int&gt;</c>, unpack
    /// with <c>auto [x, y] = ...</c>, and print—robustness over algorithm variety.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Big idea statement: connect the syntax to a practical software-maintenance goal.
        "Big idea: structured bindings pull values out of tuple-like objects into readable local names.",
        // Consistency reminder: the user should read this as an isolated scenario, not a multi-lesson storyline.
        "The standard picker is **locked to C++17** for this lesson.",
        // Main action: express the declaration and extraction pattern without jumping ahead.
        "Create `std::pair<int, int> point{3, 4};`. Use a structured binding `auto [x, y] = point;` to read both fields.",
        // Acceptance criteria: clarifies end-to-end grading condition with exact text and punctuation expectations.
        "Print `x = 3, y = 4` followed by a newline.",
    };

    /// <summary>Hint ladder for the structured-binding mechanics.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Level 1 hint: point to the one include most likely to be missing.
        "Include `<utility>` for `std::pair`.",
        // Level 2 hint: targeted syntax constraint so students don't overcorrect with parentheses.
        "Structured-binding syntax: `auto [a, b] = pair;`. Brackets, not parentheses.",
        // Level 3 hint: small full-line syntax skeleton showing where all tokens belong.
        "Syntax skeleton: make a pair, unpack with `auto [a, b] = ...`, then print both names."
    };

    // Clang lesson plan: assemble the expected harness behavior for this exact curriculum step.
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.All(ClangLessonStrategyBase.CompileSucceeds(), ClangLessonStrategyBase.StdoutEquals("x = 3, y = 4\n")),
        starter: "#include <iostream>\n#include <utility>\n\nint main() {\n    // Build a pair, destructure it, and print each part\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(headers: new[] { "utility" }, librarySymbols: new[] { "std::pair" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(71102, "C++17 std::optional")
        });
}
