/*
 * Defines a challenge that multiplies width = 4 by height = 6 and prints the product as an area.
 * Grading under C++17 compares stdout with area = 24 and a newline. The plan marks * as the
 * operator introduced.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter02_Operators;

public sealed class Lesson70202_Multiply : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70202,
        Title: "Area of a rectangle",
        Description: "Use multiplication to combine two values into one result your program can report.",
        Category: LessonCategory.CppOperators,
        Difficulty: 2,
        Prerequisites: new[] { 70201 },
        Tags: new[] { "cpp", "variables", "arithmetic", "multiplication" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 16);

    /// <summary>
    /// Worked numbers: 4 * 6 = 24, which is the value in the expected string.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `*` multiplies values, and variables let you label what each number means.",
        "Declare two `int` locals: `width = 4` and `height = 6`.",
        "Print the line `area = 24` followed by a newline, where `24` is computed from `width * height`."
    ];

    /// <summary>
    /// The first hint separates multiplication from the other meaning of * so the learner does not
    /// confuse the two later.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "C++ inherits C's `*` as the multiplication operator (the same token also means pointer-dereference in another context — but you do not have pointers in scope yet).",
        "Syntax skeleton: `std::cout << \"area = \" << (<first> * <second>) << \"\\n\";`"
    ];

    /// <summary>
    /// The references point back to 70201 and to the C lesson 80202. The starter's comment names
    /// the step the learner must add.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("area = 24\n"),
            starter: @"#include <iostream>

int main() {
    // Multiply width and height, then print the area
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(operators: new[] { "*" }),
            references: new[]
            {
                new ClangLessonReference(70201, "Binary `-` with locals"),
                new ClangLessonReference(80202, "The C sibling: multiplication via printf")
            });
}
