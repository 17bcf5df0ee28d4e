/*
 * Defines the logical-OR and NOT predicate challenge, continuing from the && lesson. The learner
 * writes a predicate with ||, negates its result with ! in main, and prints only on the negated
 * outcome. The Clang plan's expected stdout depends on that negation.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter04_Functions;

public sealed class Lesson70404_LogicalOrNot : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70404,
        Title: "|| and !: extending guard clauses",
        Description: "Expand predicate logic with OR and NOT to describe more real-world conditions.",
        Category: LessonCategory.CppFunctions,
        Difficulty: 3,
        Prerequisites: [70403],
        Tags: ["cpp", "functions", "logical-or", "logical-not", "predicate"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 28,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Trace for is_extreme(50): 50 == 0 is false and 50 == 100 is false, so it returns 0. Then !0
    /// is 1, so "ordinary" prints. With an argument of 0 or 100, the program would print nothing.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `||` checks alternative matches, and `!` flips true/false when you need the opposite condition.",
        "Above `main`, define `int is_extreme(int x)` that returns `1` when `x` equals `0` OR equals `100`, and `0` otherwise.",
        "Inside `main`, call `is_extreme(50)`. If the result is FALSY (NOT extreme), stream `ordinary` followed by a newline.",
        "Expected output: a single line `ordinary`.",
    ];

    /// <summary>
    /// With ||, the second equality test runs only when x is not 0, because a truthy left operand
    /// ends the evaluation early.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The logical-OR operator is `||`. Short-circuits: if the left operand is truthy, the right is never evaluated.",
        "The logical-NOT operator is `!`. `!expr` is `1` when `expr` is zero and `0` when it isn't. (C++ also exposes `not` as an alternative spelling — same operator, two different surface forms. We stick with `!`.)",
        "Syntax skeleton: `int is_extreme(...) { return <condA> || <condB>; }` then `if (!is_extreme(...)) { ... }`.",
    ];

    /// <summary>
    /// The expected text is the single line "ordinary\n". The introduced set lists two operators at
    /// once, || and !.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("ordinary\n"), """
            #include <iostream>

            // Define a predicate function using ||

            int main() {
                // Negate the predicate result in an if check
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(operators: ["||", "!"]),
        references:
        [
            new ClangLessonReference(70403, "The companion: &&"),
            new ClangLessonReference(80404, "The C sibling: || and !"),
        ]);
}
