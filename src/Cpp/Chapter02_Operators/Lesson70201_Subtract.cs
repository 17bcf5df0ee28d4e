/*
 * Defines a challenge in which two int locals, apples = 10 and eaten = 3, are subtracted and the
 * difference is printed. Under C++17 the plan expects stdout apples left: 7 plus a newline. It
 * records - as the newly introduced operator.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter02_Operators;

public sealed class Lesson70201_Subtract : CppLessonStrategyBase
{
    /// <summary>
    /// Difficulty 2 and prerequisite 70200 place this lesson after the single-variable lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70201,
        Title: "Subtract two locals",
        Description: "Use subtraction with variables to model a real mini story (starting amount minus used amount).",
        Category: LessonCategory.CppOperators,
        Difficulty: 2,
        Prerequisites: new[] { 70200 },
        Tags: new[] { "cpp", "variables", "arithmetic" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 15);

    /// <summary>
    /// Worked numbers: 10 - 3 = 7, which is why the expected string ends in 7. Changing either
    /// starting value in the instructions means updating the assertion as well.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: arithmetic operators work on variables, so your output can show computed results instead of hard-coded numbers.",
        "Declare two `int` locals: `apples = 10` and `eaten = 3`.",
        "Print the line `apples left: 7` followed by a newline, where `7` is computed from `apples - eaten` (not baked into a string literal)."
    ];

    /// <summary>
    /// The skeleton keeps the subtraction in parentheses, so the difference enters the stream chain
    /// as one value.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Wrap the subtraction in parentheses inside the stream chain — `<<` binds tighter than `-` would suggest in prose, but the parentheses are a clarity habit worth forming early.",
        "Syntax skeleton: `std::cout << \"apples left: \" << (<left> - <right>) << \"\\n\";`"
    ];

    /// <summary>
    /// The references link back to 70200 for named locals and to the C lesson 80201.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("apples left: 7\n"),
            starter: @"#include <iostream>

int main() {
    // Subtract one variable from another, then print the result
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(operators: new[] { "-" }),
            references: new[]
            {
                new ClangLessonReference(70200, "Storing values in named locals"),
                new ClangLessonReference(80201, "The C sibling: subtraction via %d")
            });
}
