/*
 * Defines the lesson where the learner writes a `print_all` function that takes a vector by value
 * and prints each element, then calls it from `main` with four values. `Metadata` places it after
 * 70503. The builders return fixed text. `BuildClangPlan` supplies a starter with placeholders for
 * both the function and the call, plus the exact four-line output.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter05_Collections;

public sealed class Lesson70504_PassToFunction : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70504,
        Title: "Passing a vector to a function",
        Description: "Pass a collection into a function to separate data setup from printing logic.",
        Category: LessonCategory.CppCollections,
        Difficulty: 2,
        Prerequisites: new[] { 70503 },
        Tags: new[] { "cpp", "vector", "functions", "pass-by-value" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 34,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The learner may pick either loop shape. The expected text is the same for both, since both
    /// visit 7, 8, 9, 10 in order.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: functions can receive vectors as parameters, so one function can process data created somewhere else.",
        @"Above `main`, define `void print_all(std::vector<int> xs)` that streams every element of `xs` on its own line. Use whichever for-loop shape you prefer (classic or range-based).",
        @"Inside `main`, declare `std::vector<int> xs = {7, 8, 9, 10};` and call `print_all(xs);`.",
        @"Expected output: the four lines `7`, `8`, `9`, `10`."
    };

    /// <summary>
    /// The hints explain why the copy happens and defer references. The later reference lessons in
    /// this curriculum take the vector by reference instead.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"Unlike C arrays (which decay to pointers at function boundaries — see Lesson 80504), a `std::vector` is a self-contained value. Passing it by value COPIES the whole vector — all elements, all storage. For a four-element vector that's cheap; for a million-element vector that's a real cost.",
        @"C++'s idiomatic answer to 'don't copy huge vectors' is to take a `const std::vector<int>&` parameter — a reference to a const vector. We have not introduced references yet (they land in Tier 6), so for now pass-by-value is the honest shape. The compiler will produce the right code for small vectors anyway.",
        @"Inside the function, `xs` behaves exactly like the local vector you'd declare directly. `.size()`, `[]`, range-`for`, all available.",
        @"Syntax skeleton: define `print_all(<vector-parameter>) { <loop and print>; }`, then call it from `main`."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("7\n8\n9\n10\n"),
        starter: @"#include <iostream>
#include <vector>

// Define a function that prints all vector elements

int main() {
    // Create data, then pass it to print_all
    return 0;
}
",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70503, "Range-based for (handy inside the function)"),
            new ClangLessonReference(70401, "Functions that take parameters (a recap)"),
            new ClangLessonReference(80504, "The C contrast: arrays DECAY to pointers, so you must pass the length too")
        });
}
