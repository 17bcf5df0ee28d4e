/*
 * Defines a challenge in which the learner prints a sentence ending in the integer 42, using
 * chained stream insertion. The plan compiles as C++17 and compares stdout with The answer is 42
 * plus a newline. It introduces no new symbols, because 70100 already introduced std::cout and <<.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter01_HelloAndOutput;

public sealed class Lesson70101_PrintInteger : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70101,
        Title: "Print an integer",
        Description: "Practice mixing words and numbers in one output line so your programs can explain values clearly.",
        Category: LessonCategory.CppOutput,
        Difficulty: 1,
        Prerequisites: new[] { 70100 },
        Tags: new[] { "cpp", "cout", "integers" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 12);

    /// <summary>
    /// The expected text has one space between is and 42. Streaming "The answer is " and then 42
    /// produces exactly that.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: with `<<`, you can stream text and numbers in sequence without converting the number to a string yourself.",
        "Print the line `The answer is 42` followed by a newline.",
        "The integer must come from chaining `<<` with the literal `42`, not from baking the digits into the string."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Chain the operator: `std::cout << \"text\" << someValue << \"more text\";`.",
        "Syntax skeleton: `std::cout << \"The answer is \" << <number-value> << \"\\n\";`"
    ];

    /// <summary>
    /// Empty records that this lesson adds nothing to the introduced set. The references point back
    /// to 70100 and to the C lesson 80101.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("The answer is 42\n"),
            starter: @"#include <iostream>

int main() {
    // Print text, then stream the number value in the same line
    return 0;
}
",
            introduced: ClangLessonIntroduced.Empty,
            references: new[]
            {
                new ClangLessonReference(70100, "std::cout basics"),
                new ClangLessonReference(80101, "The C sibling: %d format specifier")
            });
}
