/*
 * Defines the first graded C++ challenge: print a greeting with std::cout. The instructions and
 * hints are text lists for the learner. BuildClangPlan supplies what grading uses: the C++17
 * standard, the expected stdout, the starter source and links to related lessons. The exact target
 * text is fixed in the plan's expected output, so the instructions and the assertion must be kept
 * in step.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter01_HelloAndOutput;

public sealed class Lesson70100_HelloWorld : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70100,
        Title: "Hello, world",
        Description: "Make your first C++ program talk back so you can see exactly how `std::cout` sends text to the screen.",
        Category: LessonCategory.CppOutput,
        Difficulty: 1,
        Prerequisites: new[] { 70003 },
        Tags: new[] { "cpp", "cout", "hello" },
        EstimatedMinutes: 3,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 11);

    /// <summary>
    /// The second item gives the exact line the assertion expects. The newline it asks for is the
    /// final \n in the expected string.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `std::cout` sends values to standard output, and `\\n` moves to the next line so output stays readable.",
        "Use `std::cout` to print the line `Hello, world!` followed by a newline.",
        "Leave the scaffold's `return 0;` in place.",
        "New here: hover any highlighted term in these instructions — like `std::cout`, `<<`, or `<iostream>` — to read what it is and where it comes from in the Concept Reference pane on the right."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The stream-insertion operator is `<<`. You can chain it: `std::cout << \"a\" << \"b\";`.",
        "For the newline you can use either the literal `\"\\n\"` or `std::endl` (which also flushes the stream).",
        "Syntax skeleton: `std::cout << \"<your greeting>\" << \"\\n\";`"
    ];

    /// <summary>
    /// PlanFor bundles the pieces together. For example, a program that prints Hello, world!
    /// without a newline produces stdout that differs from the expected string by one character.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("Hello, world!\n"),
            starter: @"#include <iostream>

int main() {
    // Send one greeting line to stdout using std::cout
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(librarySymbols: new[] { "std::cout" }, operators: new[] { "<<" }),
            references: new[]
            {
                new ClangLessonReference(70002, "The scaffold"),
                new ClangLessonReference(80100, "The C sibling: printf")
            });
}
