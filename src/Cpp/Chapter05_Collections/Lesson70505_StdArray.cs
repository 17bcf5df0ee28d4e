/*
 * Defines the lesson that introduces `std::array` as a fixed-size counterpart to `std::vector`.
 * The learner adds the array header, declares a three-element array and prints each element in any
 * loop shape. `Metadata` places it after 70504. The builders return fixed text. `BuildClangPlan`
 * supplies a starter without the array header, the three-line expected output, and records the
 * header and type as introduced.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter05_Collections;

public sealed class Lesson70505_StdArray : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisites is 70504, though the instructions compare against lesson 70501's vector
    /// contents.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70505,
        Title: "std::array: fixed-size, still C++-shaped",
        Description: "Use a fixed-size C++ collection when you know exactly how many items you need.",
        Category: LessonCategory.CppCollections,
        Difficulty: 2,
        Prerequisites: new[] { 70504 },
        Tags: new[] { "cpp", "std-array", "fixed-size", "collection" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 35,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The size 3 in the declared type must equal the number of values in the brace list. Three
    /// values give three output lines, matching the assertion.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: `std::array` keeps a fixed length but still gives you modern container behavior.",
        @"Add `#include <array>` to the includes.",
        @"Declare `std::array<int, 3> xs = {10, 20, 30};` — same content as Lesson 70501's vector, but with a fixed compile-time length of `3`.",
        @"Stream every element on its own line (any loop shape).",
        @"Expected output: three lines, `10`, `20`, `30`."
    };

    /// <summary>
    /// The last hint's decision rule maps each need to a collection type: fixed length to
    /// `std::array`, growth to `std::vector`, C compatibility to a raw array.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"`std::array<T, N>` is a fixed-size collection whose length is part of its type. The `<T, N>` template parameters say 'array of `N` elements of type `T`'. The `N` is part of the type, so `std::array<int, 3>` and `std::array<int, 4>` are DIFFERENT types — you cannot assign one to the other.",
        @"Unlike a raw C array, `std::array` does NOT decay when passed to a function — it's a real value, copyable, and `.size()` works inside the called function. It's the type to reach for when you have a known-fixed length and want all the modern affordances.",
        @"When do you pick which? Compile-time-known fixed length -> `std::array`. Runtime-growable -> `std::vector`. C compatibility / a header you cannot change -> raw `int xs[N]`.",
        @"Syntax skeleton: include `<array>`, declare `std::array<T, N>`, then loop and print each element."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("10\n20\n30\n"),
        starter: @"#include <iostream>
// Include <array> for std::array

int main() {
    // Declare a fixed-size array and print its elements
    return 0;
}
",
        introduced: ClangLessonIntroduced.Of(
            keywords: null,
            headers: new[] { "array" },
            librarySymbols: new[] { "std::array" },
            operators: null),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70500, "std::vector — the growable sibling"),
            new ClangLessonReference(80500, "The C analogue: int xs[3] = {10, 20, 30};"),
            new ClangLessonReference(80504, "Why std::array beats raw arrays at function boundaries: no decay")
        });
}
