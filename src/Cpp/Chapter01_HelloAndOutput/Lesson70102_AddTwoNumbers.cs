/*
 * Defines a challenge in which an addition is evaluated inside the output statement. The learner
 * streams a label and then the value of 3 + 4. Grading under C++17 compares stdout with 3 + 4 = 7
 * followed by a newline. The plan records + as the operator this lesson introduces.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter01_HelloAndOutput;

public sealed class Lesson70102_AddTwoNumbers : CppLessonStrategyBase
{
    /// <summary>
    /// Difficulty 2 and prerequisite 70101 place this lesson after the integer-printing lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70102,
        Title: "Add two numbers",
        Description: "Show that C++ can evaluate math right inside an output statement, not just print fixed text.",
        Category: LessonCategory.CppOutput,
        Difficulty: 2,
        Prerequisites: new[] { 70101 },
        Tags: new[] { "cpp", "cout", "arithmetic" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 13);

    /// <summary>
    /// Worked case: the label "3 + 4 = " is plain text and (3 + 4) evaluates to 7, so the streamed
    /// line reads 3 + 4 = 7.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: expressions like `3 + 4` are calculated first, then their result can be streamed just like any other value.",
        "Print the line `3 + 4 = 7` followed by a newline.",
        "The `7` must come from evaluating the expression `3 + 4`, not from a string literal."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Wrap the addition in parentheses inside the chain: `std::cout << \"...\" << (3 + 4) << \"...\";`.",
        "Syntax skeleton: `std::cout << \"3 + 4 = \" << (<math-expression>) << \"\\n\";`"
    ];

    /// <summary>
    /// Both the expected string and the instructions state 3 + 4 = 7. Changing only one of them
    /// would make the lesson impossible to pass as described.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("3 + 4 = 7\n"),
            starter: @"#include <iostream>

int main() {
    // Compute the sum in code, then stream the result
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(operators: new[] { "+" }),
            references: new[]
            {
                new ClangLessonReference(70101, "Stream insertion of integers"),
                new ClangLessonReference(80102, "The C sibling: %d with arithmetic")
            });
}
