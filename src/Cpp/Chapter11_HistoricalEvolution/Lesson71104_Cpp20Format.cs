using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter11_HistoricalEvolution;

/// <summary>Lesson 71104 (Chapter 5.2, exercise 71.4 -- C++20: std::format—Python-style formatting in C++).</summary>
/// <remarks>
/// Position 104 in chapter 11: fourth historical C++ lesson.
///
/// CONCEPT. `std::format` (C++20) lets you build a string with
/// placeholders the way Python's `f-string` or `.format()` does:
///
///     std::format("x = {}, y = {}\n", 3, 4)  =>  "x = 3, y = 4\n"
///
/// Each `{}` placeholder is replaced in order by the next argument.
/// `<format>` is the header. If the calling code uses `using namespace
/// std;` then plain `format()` (no `std::`) also works.
///
///   1. INCLUDE `<iostream>` and `<format>`.
///   2. FORMAT `"x = {}, y = {}\n"` with `3` and `4`.
///   3. PRINT with `std::cout <<`.
///
/// C SIBLING. In C you'd write
///
///     printf("x = %d, y = %d\n", 3, 4);
///
/// The C version is a single call and would compile fine in C++, too. So
/// the contrast is: "the new way" vs "the old way" (which the lesson
/// reference points back to with lesson 80101 in the C tier).
///
/// GRADING STANDARD. The plan compiles with `-std=c++20`. Hint
/// mentions `std::format` plus the `{}` positional placeholder rule.
/// </remarks>
public sealed class Lesson71104_Cpp20Format : CppLessonStrategyBase
{
    /// <summary>Lesson 71104 compiles under C++20; no custom Preprocess step.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 71104,
        Title: "C++20: std::format",
        Description: "Use modern C++ formatting to build clean output without manual concatenation chains.",
        Category: LessonCategory.CppHistorical,
        Difficulty: 3,
        Prerequisites: new[] { 71103 },
        Tags: new[] { "cpp", "cpp20", "history", "format" },
        EstimatedMinutes: 5,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 104,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Four-step C++20 <c>std::format</c> ladder; the fixture checks compilation and stdout,
    /// exposing exactly how Python-style <c>{}</c> placeholders render.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Motivation sentence: students should see why this is better than manual stream concatenation in larger output tasks.
        "Big idea: `std::format` separates message shape from inserted values, which improves readability.",
        // Standard note: this lesson is intentionally locked to C++20 so expectations don't drift to C++17/23 defaults.
        "The standard picker is **locked to C++20** for this lesson.",
        // Core ask: emphasizes "build with template, print once" instead of building intermediate strings with `+`.
        "Use `std::format(\"x = {}, y = {}\\n\", 3, 4)` and stream the result to `std::cout`.",
        // Explicit output contract so the grader only has to match bytes, not interpret prose.
        "Expected output: `x = 3, y = 4` followed by a newline.",
    };

    /// <summary>Hint ladder with one surface to update if Python-style placeholders change.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Required-header hint: directly states the include that prevents compile failures on first run.
        "Include `<format>` at the top.",
        // Placeholder semantics hint: ties the syntax back to the Python mental model the lesson objective promotes.
        "Each `{}` is a positional placeholder filled by the next argument — same rule as Python's `str.format`.",
        // Syntax skeleton hint: gives the structural call pattern without giving away exact formatting content.
        "Syntax skeleton: call `std::format(\"...{}...{}...\", <value1>, <value2>)`, then stream the resulting string."
    };

    /// <summary>
    /// Plan shape: starter code includes <c>&lt;iostream&gt;</c> plus <c>&lt;format&gt;</c> and a placeholder comment.
    /// Grading requires a successful compile and the exact stdout line.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++20",
        assertion: ClangLessonStrategyBase.All(ClangLessonStrategyBase.CompileSucceeds(), ClangLessonStrategyBase.StdoutEquals("x = 3, y = 4\n")),
        starter: "#include <iostream>\n#include <format>\n\nint main() {\n    // Format the line first, then send it to std::cout\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(librarySymbols: new[] { "std::format" }, headers: new[] { "format" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80101, "The C sibling: %d with printf")
        });
}
