/*
 * Defines the first challenge of the operators chapter: declare an int local named answer, set it
 * to 42 and print it. The plan grades under C++17 by comparing stdout with answer = 42 and a
 * newline, and it records = as the operator introduced. Its prerequisite is 70102, which links
 * Chapter 2 to the end of Chapter 1.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter02_Operators;

public sealed class Lesson70200_FirstLocal : CppLessonStrategyBase
{
    /// <summary>
    /// LessonNumber 14 follows directly from 13 on lesson 70102.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70200,
        Title: "Your first local variable",
        Description: "Start using named variables so your code can remember values and reuse them clearly.",
        Category: LessonCategory.CppOperators,
        Difficulty: 1,
        Prerequisites: new[] { 70102 },
        Tags: new[] { "cpp", "variables", "int" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 14);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: a variable gives a value a name, so you can use that value in multiple places without retyping it.",
        "Declare a local `int` named `answer` and initialise it with the value `42`.",
        "Print the line `answer = 42` followed by a newline. The `42` must come from the variable, not from the string literal."
    ];

    /// <summary>
    /// The hints move from the meaning of = to streaming the variable, then to a full skeleton. The
    /// last hint already produces the expected output.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "A local declaration with an initialiser looks like `int answer = 42;`. The `=` is the assignment operator — it places the value on the right into the named slot on the left.",
        "Insert the variable into the stream the same way you insert a literal: `std::cout << \"answer = \" << answer << \"\\n\";`.",
        "Syntax skeleton: `int answer = <number>;` then `std::cout << \"answer = \" << answer << \"\\n\";`."
    ];

    /// <summary>
    /// The starter's main contains only return 0, so running it unchanged prints nothing and does
    /// not match answer = 42.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("answer = 42\n"),
            starter: @"#include <iostream>

int main() {
    // Create a named int variable, then print it
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(operators: new[] { "=" }),
            references: new[]
            {
                new ClangLessonReference(70101, "Streaming integers"),
                new ClangLessonReference(80200, "The C sibling: int local printed via printf")
            });
}
