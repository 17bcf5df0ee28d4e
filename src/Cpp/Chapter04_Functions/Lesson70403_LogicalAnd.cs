/*
 * Defines the logical-AND predicate challenge. The learner writes an int-returning range check and
 * branches on its result in main. The Clang plan expects the single line printed when that check
 * passes for the fixed arguments given in the instructions.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter04_Functions;

public sealed class Lesson70403_LogicalAnd : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70403,
        Title: "Guard clauses with &&",
        Description: "Combine two checks into one true/false decision using logical AND.",
        Category: LessonCategory.CppFunctions,
        Difficulty: 2,
        Prerequisites: [70402],
        Tags: ["cpp", "functions", "logical-and", "predicate"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 27,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Trace for in_range(7, 1, 10): 1 &lt;= 7 is true and 7 &lt;= 10 is true, so the function
    /// returns 1 and the if prints "in range". Both bounds are inclusive.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: a predicate function returns a truthy/falsy result your `if` statement can use directly.",
        "Above `main`, define `int in_range(int x, int low, int high)` that returns `1` when `x` is at least `low` AND no greater than `high`, and `0` otherwise.",
        "Inside `main`, call `in_range(7, 1, 10)` and use the result with `if` to stream `in range` (followed by a newline) when the result is true.",
    ];

    /// <summary>
    /// Because &amp;&amp; short-circuits, the upper-bound test runs only when the lower-bound test
    /// holds. The hint suggests returning the comparison directly rather than branching to return 1
    /// or 0.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The logical-AND operator is `&&`. Like in C, it short-circuits: if the left operand is zero, the right is not evaluated. (C++ also has the keyword spelling `and` — equivalent to `&&` — but the symbol form is universally used; we stick with `&&` here.)",
        "Returning a comparison directly is the idiomatic shape: `return low <= x && x <= high;` rather than `if (...) return 1; else return 0;`. C++ has `bool` as a true type (we'll meet it formally in a later chapter), but `int`-returning predicates remain idiomatic in low-level code.",
        "Syntax skeleton: `int in_range(...) { return <cond1> && <cond2>; }` then `if (in_range(...)) { ... }`.",
    ];

    /// <summary>
    /// The expected stdout is "in range\n". The lesson lists three references: the previous
    /// function lesson, the if/else lesson 70301 for branching on the result, and the C counterpart
    /// 80403.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("in range\n"), """
            #include <iostream>

            // Define a predicate function that uses &&

            int main() {
                // Call your predicate and branch on its result
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(operators: ["&&"]),
        references:
        [
            new ClangLessonReference(70402, "Returning a value and overloading"),
            new ClangLessonReference(70301, "The if/else two-way branch"),
            new ClangLessonReference(80403, "The C sibling: guard clauses with &&"),
        ]);
}
