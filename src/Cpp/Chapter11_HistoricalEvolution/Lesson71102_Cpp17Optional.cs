/*
 * Defines a C++17 challenge that compares a filled and an empty std::optional. The plan compiles
 * under c++17 and expects two lines in a fixed order, so printing the empty case first would not
 * match.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter11_HistoricalEvolution;

/// <summary>
/// Lesson 71102 — Challenge: introduces <c>std::optional</c> from C++17 for explicit, type-safe absence of values.
/// </summary>
public sealed class Lesson71102_Cpp17Optional : CppLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `std::optional` models 'value may be missing' directly in the type system.",
        "The standard picker is **locked to C++17** for this lesson.",
        "Declare `std::optional<int> maybe = 7;` and `std::optional<int> nothing;`.",
        "Use `.has_value()` to print one line per optional: `maybe holds 7` and `nothing is empty`, in that order."
    ];

    /// <summary>
    /// The first hint names the header that the starter source already includes, so a student who
    /// keeps the starter already has it.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Include `<optional>` at the top.",
        "`maybe.has_value()` returns `true`; `*maybe` or `maybe.value()` reads the value.",
        "Syntax skeleton: create one filled optional and one empty optional, then print different messages for each state."
    ];

    /// <summary>
    /// Unlike the two C++11 lessons, the standard string here is c++17. The third introduced slot
    /// holds optional, the same name as the included header. The expected output is maybe holds 7
    /// and then nothing is empty, each followed by a newline.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c++17",
            All(CompileSucceeds(), StdoutEquals("maybe holds 7\nnothing is empty\n")),
            "#include <iostream>\n#include <optional>\n\nint main() {\n    // Create filled/empty optionals and print state-aware lines\n    return 0;\n}\n",
            ClangLessonIntroduced.Of(null, new[] { "std::optional" }, new[] { "optional" }, null),
            null,
            new ClangLessonReference(71101, "C++11 auto"));

    /// <summary>
    /// Prerequisite 71101 places this after the auto lesson, and the plan's only reference points
    /// to the same id.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        71102,
        "C++17: std::optional",
        "Represent optional data clearly instead of relying on special placeholder numbers.",
        LessonCategory.CppHistorical,
        3,
        [71101],
        ["cpp", "cpp17", "history", "optional"],
        6,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.ClangCpp,
        102,
        Shape: LessonShape.ClassMembers);
}
