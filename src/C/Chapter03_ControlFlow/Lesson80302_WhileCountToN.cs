/*
 * Defines the first loop challenge, a while loop that counts upward from 0. Metadata chains it
 * after the if/else lesson 80301. The instructions and hints spell out the three parts of the
 * loop, and the Clang plan asserts five output lines and records `while` and `++` as introduced.
 * Traced: i starts at 0, prints 0 to 4, and when i reaches 5 the test `i < 5` fails, giving
 * `0\n1\n2\n3\n4\n`.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter03_ControlFlow;

/// <summary>
/// `while` is the classic counted loop: initialise outside, test the condition,
/// update the counter inside the body.
/// </summary>
public sealed class Lesson80302_WhileCountToN : CLessonStrategyBase
{
    /// <summary>
    /// EstimatedMinutes rises to 6, the highest so far, for the first loop.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80302,
        Title: "While: count to N",
        Description: "Use a loop to repeat a task and build counting logic step by step.",
        Category: LessonCategory.CControlFlow,
        Difficulty: 2,
        Prerequisites: [80301],
        Tags: ["c", "control-flow", "while", "loops"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 20,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The stop rule "until i reaches 5" maps to `i &lt; 5`; using `&lt;=` would add a sixth line
    /// `5`, which no longer equals the expected output.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `while` repeats while its condition stays true.",
        "Declare an `int` local `i = 0`.",
        "Use a `while` loop to print `i` (followed by a newline) and increment `i` until `i` reaches 5.",
        "Output, exactly: the five lines `0`, `1`, `2`, `3`, `4` — each on its own line, no separators, no trailing extra line.",
    ];

    /// <summary>
    /// The hint to increment inside the body matters because without `i++` the condition never
    /// becomes false and the loop never ends.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Set up three parts: start value, stop condition, and update each round.",
        "Put the increment in the loop body so the condition eventually becomes false.",
        "Skeleton:\n`int i = <start>;`\n`while (i < <limit>) {`\n`    printf(\"%d\\n\", i);`\n`    i++;`\n`}`",
    ];

    /// <summary>
    /// References reuse 80301 for `&lt;` because the loop condition depends on that operator,
    /// introduced in the previous lesson.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("0\n1\n2\n3\n4\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // count with while: print, then update, until stop condition\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(
            keywords: ["while"],
            operators: ["++"]),
        references: [
            new ClangLessonReference(80301, "The `<` comparison operator"),
            new ClangLessonReference(70302, "The C++ sibling: while-loop count to N"),
        ]);
}
