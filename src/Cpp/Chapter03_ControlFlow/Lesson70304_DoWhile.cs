/*
 * Defines the do/while countdown challenge, chained after the for-loop lesson. The instructions
 * fix the start value and the stop rule. The Clang plan expects the exact countdown those values
 * produce.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter03_ControlFlow;

public sealed class Lesson70304_DoWhile : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70304,
        Title: "Do / while: always run once",
        Description: "Learn the loop type that always runs at least once before checking the condition.",
        Category: LessonCategory.CppControlFlow,
        Difficulty: 2,
        Prerequisites: [70303],
        Tags: ["cpp", "control-flow", "do-while", "loops"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 22,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Trace with n = 3: print 3, n becomes 2, and 2 &gt; 0 continues. Print 2, n becomes 1. Print
    /// 1, n becomes 0, and 0 &gt; 0 fails, so the loop stops after three lines.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `do`/`while` runs the body first, then checks whether to keep going.",
        "Declare an `int` local `n = 3`.",
        "Use a `do` / `while` loop to stream `n` (followed by a newline) and then decrement `n`, continuing while `n` is greater than zero.",
        "Output, exactly: the three lines `3`, `2`, `1`.",
    ];

    /// <summary>
    /// Because the body runs before the check, a start value of 0 would still print one line, "0".
    /// That is the behaviour that separates do/while from the while loop in 70302.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "A `do`/`while` loop has the shape `do { body; } while (condition);` — note the trailing semicolon, easy to forget. The condition is checked AFTER each iteration; the body always runs at least once.",
        "`n--` is the inverse of `n++` from Lesson 70302. The greater-than operator `>` is the mirror of `<` from 70301 — same operator family, opposite direction.",
        "Syntax skeleton: `int n = <start>; do { ...; n--; } while (n > 0);`",
    ];

    /// <summary>
    /// The expected stdout is the three-line countdown "3\n2\n1\n". The introduced set lists two
    /// operators, -- for the decrement and &gt; for the stop test.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("3\n2\n1\n"), """
            #include <iostream>

            int main() {
                // Count down with do/while and stop at zero
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(keywords: ["do"], operators: ["--", ">"]),
        references:
        [
            new ClangLessonReference(70302, "The `while` keyword and `++`"),
            new ClangLessonReference(80304, "The C sibling: do/while loop"),
        ]);
}
