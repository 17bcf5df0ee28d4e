/*
 * Defines the lesson that replaces the index loop of 70502 with a range-based `for` using `auto`.
 * It declares the same five values and expects the same five output lines. `Metadata` chains it
 * after 70502. The builders return fixed text. `BuildClangPlan` supplies the starter, the expected
 * output, and records `auto` and `:` as introduced.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter05_Collections;

public sealed class Lesson70503_RangeFor : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisites is 70502, and the plan's first reference names the same lesson as the loop
    /// shape this one replaces.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70503,
        Title: "Range-based for: the modern shape",
        Description: "Try C++'s modern loop style that focuses on elements instead of indexes.",
        Category: LessonCategory.CppCollections,
        Difficulty: 2,
        Prerequisites: new[] { 70502 },
        Tags: new[] { "cpp", "vector", "range-for", "auto", "iteration" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 33,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The expected output is stated as identical to 70502's. The assertion string below is the
    /// same text, so the two lessons agree only while both keep the values 10 to 50.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: range-based `for` reads cleaner when you only care about each value, not position.",
        @"Declare `std::vector<int> xs = {10, 20, 30, 40, 50};` (same as Lesson 70502).",
        @"Stream every element on its own line — but this time use a range-based `for`: `for (auto x : xs) ...`.",
        @"Expected output: five lines, identical to Lesson 70502."
    };

    /// <summary>
    /// The hints tell the learner when an index is still needed, pointing back to the classic loop
    /// shown in 70502.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"The range-based `for` has the shape `for (declaration : range) statement;`. `declaration` introduces a new variable for the current element; `range` is anything that supports `begin()` / `end()` — vectors do, arrays do, `std::string` does, etc.",
        @"`auto` tells the compiler to deduce the variable's type from the range's element type. Here it deduces to `int`. We will see `auto` more thoroughly in the historical-evolution chapter (it landed in C++11).",
        @"Range-`for` gives you each ELEMENT, not its index. If you need the index, the classic three-part loop from 70502 is the right tool. Most modern C++ code uses range-`for` whenever the index isn't needed.",
        @"Syntax skeleton: `for (auto element : xs) { std::cout << element << ""\n""; }`."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("10\n20\n30\n40\n50\n"),
        starter: @"#include <iostream>
#include <vector>

int main() {
    // Use range-for to print each element directly
    return 0;
}
",
        introduced: ClangLessonIntroduced.Of(
            keywords: new[] { "auto" },
            headers: null,
            librarySymbols: null,
            operators: new[] { ":" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70502, "The classic for-loop shape this replaces"),
            new ClangLessonReference(80502, "Why C cannot do this: no length-tracking on raw arrays")
        });
}
