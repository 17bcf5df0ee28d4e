/*
 * Defines the lesson that builds the same three-element vector as lesson 70500 in one brace-list
 * declaration instead of three `push_back` calls. The expected output is the same three indexed
 * lines, so only the construction form differs between the two lessons. The starter already
 * includes the vector header. The lesson introduces nothing new in its plan.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter05_Collections;

public sealed class Lesson70501_VectorInitList : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisites is 70500, the lesson whose vector this one rebuilds. Its push_back reference
    /// in the plan points to the same id.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70501,
        Title: "Initialising a vector with a brace list",
        Description: "Use brace initialization to create a vector with starting values in one clean line.",
        Category: LessonCategory.CppCollections,
        Difficulty: 2,
        Prerequisites: new[] { 70500 },
        Tags: new[] { "cpp", "vector", "initializer-list", "brace-init" },
        EstimatedMinutes: 5,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 31,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The values in the declaration line must equal those in the expected output. A brace list of
    /// 10, 20, 30 gives index 0 the value 10, and so on in order.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: brace lists are a compact way to preload collection values at creation time.",
        @"Declare `std::vector<int> xs = {10, 20, 30};` — same content as Lesson 70500's vector, but constructed in one line.",
        @"Stream the three lines `xs[0] = 10`, `xs[1] = 20`, `xs[2] = 30`, each followed by a newline."
    };

    /// <summary>
    /// The doubled quotes in these verbatim strings show as plain quotes. The hint text compares
    /// against the earlier lesson rather than instructing anything new.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"The braced list `{10, 20, 30}` constructs the vector with those three values in one go — equivalent to a default-construct + three `push_back` calls, but more concise and a hair more efficient (no reallocations).",
        @"This syntax came with C++11. Before that, you had to write the verbose form from Lesson 70500. (You'll see this contrast in the historical-evolution chapter.)",
        @"Some style guides prefer `std::vector<int> xs{10, 20, 30};` (no `=`). Both work; we use the `=` form here for first-time familiarity.",
        @"Syntax skeleton: `std::vector<int> xs = { ... };` then print each indexed value."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("xs[0] = 10\nxs[1] = 20\nxs[2] = 30\n"),
        starter: @"#include <iostream>
#include <vector>

int main() {
    // Declare a vector with a brace list, then print it
    return 0;
}
",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70500, "Building a vector with push_back"),
            new ClangLessonReference(80500, "The C cousin: int xs[3] = {10, 20, 30};")
        });
}
