/*
 * Defines a C++11 challenge in which the student declares two auto variables and prints them on
 * one line. The grading plan requires a successful compile and stdout that exactly matches the
 * line the instructions quote.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter11_HistoricalEvolution;

/// <summary>
/// Lesson 71101 — Challenge: introduces <c>auto</c> for type inference to reduce boilerplate while keeping static type safety.
/// </summary>
public sealed class Lesson71101_Cpp11Auto : CppLessonStrategyBase
{
    /// <summary>
    /// The quoted line x = 42, y = 3.14 must match the StdoutEquals string character for character,
    /// including the comma, the spaces and the closing newline.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `auto` lets the compiler infer obvious types from initializer values.",
        "The standard picker is **locked to C++11** for this lesson.",
        "Declare `auto x = 42;` and `auto y = 3.14;`, then print `x = 42, y = 3.14` followed by a newline.",
        "The point is to feel that `auto` deduces `int` for `x` and `double` for `y` from the initialisers."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`auto` is a placeholder — the compiler fills it in based on the right-hand side. `auto x = 42` is exactly `int x = 42`.",
        "Stream insertion of a `double` prints it with default precision; `3.14` will appear as `3.14`.",
        "Syntax skeleton: declare one integer-like and one decimal-like value with `auto`, then print both."
    ];

    /// <summary>
    /// The introduced list carries only auto, in the first slot, and the single reference points
    /// back to 71100. The starter returns 0 without printing, so it cannot match the expected line
    /// as given.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c++11",
            All(CompileSucceeds(), StdoutEquals("x = 42, y = 3.14\n")),
            "#include <iostream>\n\nint main() {\n    // Use auto for two different inferred types and print them\n    return 0;\n}\n",
            ClangLessonIntroduced.Of(new[] { "auto" }, null, null, null),
            null,
            new ClangLessonReference(71100, "C++11 nullptr"));

    /// <summary>
    /// Prerequisite 71100 places this lesson after the nullptr challenge, and lesson 71102 in turn
    /// lists 71101.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        71101,
        "C++11: auto",
        "Use `auto` to reduce type noise while keeping code readable.",
        LessonCategory.CppHistorical,
        2,
        [71100],
        ["cpp", "cpp11", "history", "auto"],
        5,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.ClangCpp,
        101,
        Shape: LessonShape.ClassMembers);
}
