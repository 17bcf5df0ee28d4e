/*
 * Defines the lesson that first brings in `std::vector`. The learner fills an empty vector with
 * `push_back` and prints each element by index. `Metadata` fixes its place after lesson 70405. The
 * instruction and hint builders return fixed text. `BuildClangPlan` supplies a starter without the
 * vector header, the exact expected output, and the list of language items the lesson introduces.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter05_Collections;

public sealed class Lesson70500_VectorBasics : CppLessonStrategyBase
{
    /// <summary>
    /// LessonNumber 30 follows 24 in the functions lesson. The Id and LessonNumber sequences are
    /// separate, so neither can be derived from the other.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70500,
        Title: "std::vector: a growable collection",
        Description: "Meet C++'s go-to collection type and practice adding and reading values safely.",
        Category: LessonCategory.CppCollections,
        Difficulty: 2,
        Prerequisites: new[] { 70405 },
        Tags: new[] { "cpp", "vector", "collection", "push_back" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 30,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The steps follow the order the learner works in: add the header, declare the vector, append
    /// three values, then print. The values 10, 20 and 30 must agree with the expected output
    /// below.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: `std::vector` is a resizable list that remembers its own length for you.",
        @"Add `#include <vector>` to the includes at the top.",
        @"Inside `main`, declare an empty `std::vector<int> xs;`.",
        @"Append three values using `xs.push_back(10);`, `xs.push_back(20);`, `xs.push_back(30);`.",
        @"Stream three lines using the subscript operator: `xs[0] = 10`, `xs[1] = 20`, `xs[2] = 30`, each followed by a newline."
    };

    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"`std::vector<T>` is C++'s default growable collection. The `<int>` between the angle brackets is a TEMPLATE parameter — it says 'this is a vector of ints'. We will see templates more thoroughly in Tier 9; for now, treat `<int>` as part of the type name.",
        @"`push_back(value)` appends `value` to the end of the vector. The vector grows its underlying storage as needed — you do not manage memory.",
        @"`xs[i]` reads (or writes) element `i`, same as C arrays. Unlike C arrays, the vector also knows its own length — we'll use that in Lesson 70502.",
        @"C++ also has `xs.at(i)` which throws a `std::out_of_range` exception if `i` is out of bounds. We use `[]` here for parity with C; `.at()` becomes interesting once exceptions enter the picture in Tier 9.",
        @"Syntax skeleton: declare a vector, append values with `push_back`, then print by index with `xs[<i>]`."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("xs[0] = 10\nxs[1] = 20\nxs[2] = 30\n"),
        starter: @"#include <iostream>
// Include <vector> for std::vector

int main() {
    // Build a vector, then print each stored value
    return 0;
}
",
        introduced: ClangLessonIntroduced.Of(
            keywords: null,
            headers: new[] { "vector" },
            librarySymbols: new[] { "std::vector", "vector::push_back" },
            operators: new[] { "[]" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70405, "Recursion and the ternary operator — closes Chapter 4"),
            new ClangLessonReference(80500, "The C alternative: a fixed-size array (can't grow, doesn't know its length)"),
            new ClangLessonReference(70505, "Coming next: std::array, vector's fixed-size sibling")
        });
}
