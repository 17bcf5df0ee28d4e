/*
 * Defines the lesson where the learner prints a five-element vector with a classic index loop
 * bounded by `xs.size()` and indexed with `size_t`. `Metadata` chains it after 70501. The builders
 * return fixed instruction and hint text. `BuildClangPlan` supplies the starter, the expected
 * five-line output, and records `size_t` and `vector::size` as introduced here.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter05_Collections;

public sealed class Lesson70502_ClassicForOverVector : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70502,
        Title: "Looping over a vector with .size()",
        Description: "Loop through every vector element using its length so your code scales to any size.",
        Category: LessonCategory.CppCollections,
        Difficulty: 2,
        Prerequisites: new[] { 70501 },
        Tags: new[] { "cpp", "vector", "for-loop", "size", "size_t" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 32,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The five values declared here, 10 through 50, produce the five expected lines. The
    /// instruction text and the assertion string must change together.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: use `.size()` as the stop rule so your loop matches the collection length automatically.",
        @"Declare `std::vector<int> xs = {10, 20, 30, 40, 50};`.",
        @"Use a classic `for` loop to stream every element on its own line. Use `xs.size()` as the upper bound and `size_t` as the loop variable's type.",
        @"Expected output: five lines, `10`, `20`, `30`, `40`, `50`."
    };

    /// <summary>
    /// The loop skeleton in the last hint uses doubled quotes because it sits inside a verbatim
    /// string. It shows `i++` and `xs[i]`, matching the shape named in the instructions.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"`xs.size()` returns the number of elements in the vector. Its return type is `std::size_t` (typically aliased to `size_t` via `<cstddef>`), an unsigned integer type sized to hold any in-memory object's size.",
        @"Why `size_t` for the loop variable? If you wrote `int i = 0; i < xs.size();`, the comparison is between a signed `int` and an unsigned `size_t` and the compiler will warn (and possibly miscompare for huge vectors). Using `size_t` everywhere on the index side avoids the warning.",
        @"Syntax skeleton: `for (size_t i = 0; i < xs.size(); i++) { std::cout << xs[i] << ""\n""; }`."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("10\n20\n30\n40\n50\n"),
        starter: @"#include <iostream>
#include <vector>

int main() {
    // Loop over vector indices using size_t and .size()
    return 0;
}
",
        introduced: ClangLessonIntroduced.Of(
            keywords: new[] { "size_t" },
            headers: null,
            librarySymbols: new[] { "vector::size" },
            operators: null),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70501, "Brace-init a vector"),
            new ClangLessonReference(70303, "The classic three-part for loop"),
            new ClangLessonReference(80502, "The C sibling: same loop over a fixed-size array")
        });
}
