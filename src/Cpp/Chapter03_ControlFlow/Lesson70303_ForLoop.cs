/*
 * Defines the classic three-part for-loop challenge. It restates the while loop from 70302 with a
 * different range, 1 through 5 inclusive. The metadata chains it after that lesson, and the Clang
 * plan's expected stdout encodes the inclusive range.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter03_ControlFlow;

public sealed class Lesson70303_ForLoop : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70303,
        Title: "For: the same loop, restated",
        Description: "Use a classic `for` loop to count with setup, condition, and update in one place.",
        Category: LessonCategory.CppControlFlow,
        Difficulty: 2,
        Prerequisites: [70302],
        Tags: ["cpp", "control-flow", "for", "loops"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 21,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The range is inclusive at both ends. Starting at 1 with i &lt;= 5 prints 1 to 5. Using i
    /// &lt; 5 would stop after 4, and starting at 0 would add a leading "0".
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: a `for` loop packs loop start, stop rule, and increment into a compact pattern.",
        "Use a `for` loop to stream the numbers 1 through 5 inclusive on separate lines.",
        "Declare the loop variable INSIDE the `for` header: `for (int i = 1; ...; ...)`. This scopes it to the loop body.",
        "Use the inclusive comparison operator `<=` so the loop runs for `i = 5` as well.",
    ];

    /// <summary>
    /// The first hint's equivalence, init; while (condition) { body; post; }, is what links this
    /// lesson back to the while loop in 70302.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "A `for` loop has three slots separated by semicolons: init, condition, post. `for (init; condition; post) body;` is exactly equivalent to `init; while (condition) { body; post; }`.",
        "C++ also has a range-based `for` — `for (auto x : container) ...` — that we'll meet in Tier 5 once we have collections. The classic three-part form you're writing here is the foundation it builds on.",
        "Syntax skeleton: `for (int i = <start>; i <= <end>; i++) { std::cout << i << \"\\n\"; }`",
    ];

    /// <summary>
    /// The expected text is "1\n2\n3\n4\n5\n". It differs from 70302's 0 to 4 in both its start and
    /// its end, so a copied while-loop answer does not pass unchanged. The introduced set names for
    /// and &lt;=.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("1\n2\n3\n4\n5\n"), """
            #include <iostream>

            int main() {
                // Use a for loop to print an inclusive range
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(keywords: ["for"], operators: ["<="]),
        references:
        [
            new ClangLessonReference(70302, "The same loop spelled as `while`"),
            new ClangLessonReference(80303, "The C sibling: for-loop equivalent"),
        ]);
}
