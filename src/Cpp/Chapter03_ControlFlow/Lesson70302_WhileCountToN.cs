/*
 * Defines the while-loop counting challenge, chained after the if/else lesson. The instructions
 * give the start value, the step and the stop point. The Clang plan's expected stdout is the exact
 * sequence those values produce, so editing one means editing the other.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter03_ControlFlow;

public sealed class Lesson70302_WhileCountToN : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70302,
        Title: "While: count to N",
        Description: "Repeat a task with `while` so your code can count step by step.",
        Category: LessonCategory.CppControlFlow,
        Difficulty: 2,
        Prerequisites: [70301],
        Tags: ["cpp", "control-flow", "while", "loops"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 20,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Trace: i starts at 0, and each pass prints i and then adds one. After printing 4, i becomes
    /// 5 and i &lt; 5 fails, which gives five lines, 0 through 4. If the increment is left out, the
    /// loop never finishes.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: loops automate repetition, but you must update the loop variable so the loop can finish.",
        "Declare an `int` local `i = 0`.",
        "Use a `while` loop to stream `i` (followed by a newline) and increment `i` until `i` reaches 5.",
        "Output, exactly: the five lines `0`, `1`, `2`, `3`, `4`.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "A `while` loop has the same shape as in C: `while (condition) { body; }`. The condition is checked BEFORE each iteration.",
        "`i++` reads `i`, then bumps it. The canonical 'count up by one' pattern is to put `i++;` at the end of the loop body.",
        "Syntax skeleton: `int i = 0; while (i < <limit>) { std::cout << i << \"\\n\"; i++; }`",
    ];

    /// <summary>
    /// The expected string holds exactly five newline-terminated numbers. A loop written with i
    /// &lt;= 5 would print a sixth line, "5", and no longer match. The reference to 70301 points
    /// back to where &lt; was introduced.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor("c++17", StdoutEquals("0\n1\n2\n3\n4\n"), """
            #include <iostream>

            int main() {
                // Count upward with while and print each step
                return 0;
            }
            """,
        introduced: ClangLessonIntroduced.Of(keywords: ["while"], operators: ["++"]),
        references:
        [
            new ClangLessonReference(70301, "The `<` comparison operator"),
            new ClangLessonReference(80302, "The C sibling: while-loop count to N"),
        ]);
}
