/*
 * Defines a C++ challenge whose grading plan compiles the student's program under C++11 and checks
 * its standard output against one fixed line. Instructions, plan and metadata are built separately
 * but must agree: the output quoted in the instructions is the exact string the plan expects.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter11_HistoricalEvolution;

/// <summary>
/// Lesson 71100 — Challenge: introduces <c>nullptr</c> and shows why it was a major cleanup over <c>NULL</c> in modern C++.
/// </summary>
public sealed class Lesson71100_Cpp11Nullptr : CppLessonStrategyBase
{
    /// <summary>
    /// Returns the same four lines on every call, since rng is not read. The quoted output must
    /// stay in step with the string passed to StdoutEquals in BuildClangPlan.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: language standards add tools over time, and this lesson isolates one important C++11 upgrade.",
        "The standard picker is **locked to C++11** for this lesson.",
        "Declare an `int* p = nullptr;`, then print `p is null` when `p == nullptr`, otherwise `p is set`.",
        "Expected output: `p is null` followed by a newline."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "C++11's `nullptr` is a proper keyword, not a macro — it has a real type (`std::nullptr_t`).",
        "Use the ternary operator: `(p == nullptr ? \"null\" : \"set\")`.",
        "Syntax skeleton: declare pointer with `nullptr`, then print one of two words using a conditional expression."
    ];

    /// <summary>
    /// The starter source compiles but prints nothing, so it cannot produce the expected text until
    /// the student adds the pointer and the conditional print. The expected string ends with a
    /// newline, as the instructions state.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c++11",
            All(CompileSucceeds(), StdoutEquals("p is null\n")),
            "#include <iostream>\n\nint main() {\n    // Create a pointer set to nullptr and print null vs set\n    return 0;\n}\n",
            ClangLessonIntroduced.Of(new[] { "nullptr" }, null, null, new[] { "?:" }),
            null,
            new ClangLessonReference(70100, "Hello world basics"),
            new ClangLessonReference(81302, "C catching up: nullptr in C23"));

    /// <summary>
    /// The prerequisite list holds 70100, the same lesson the plan cites as its first reference.
    /// Lesson 71101 lists this id, 71100, as its own prerequisite.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        71100,
        "C++11: nullptr",
        "Travel back to C++11 and try the safer null pointer keyword that cleaned up older code patterns.",
        LessonCategory.CppHistorical,
        2,
        [70100],
        ["cpp", "cpp11", "history", "nullptr"],
        5,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.ClangCpp,
        100,
        Shape: LessonShape.ClassMembers);
}
