using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter01_HelloAndOutput;

/// <summary>
/// Second stop on the arrow: the number in the sentence isn't hard-coded either — it's the
/// result of an expression (<c>3 + 4</c>) evaluated at print time and handed to <c>%d</c>.
/// </summary>
public sealed class Lesson80102_AddTwoNumbers : CLessonStrategyBase
{
    /// <summary>
    /// This challenge follows 80101 through its prerequisite, and its plan refers back to 80101 as
    /// the place where %d was taught. The expected stdout is exactly "3 + 4 = 7\n", so the spaces
    /// around + and =, the result 7 and the final newline all have to match. The only new item
    /// listed is the + operator, because %d was already introduced by 80101. The instructions ask
    /// for one printf call and that 3 + 4 be passed as the argument, but the grader only checks the
    /// output text, not how the value was produced.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80102,
            Title: "Add two numbers",
            Description: "Use math inside `printf` so the program calculates a result instead of hard-coding it.",
            Category: LessonCategory.COutput,
            Difficulty: 2,
            Prerequisites: new[] { 80101 },
            Tags: new[] { "c", "printf", "arithmetic" },
            EstimatedMinutes: 4,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Challenge,
            LessonNumber: 13);

    /// <summary>Instructions — the task, in describe size.</summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept first: expressions can be passed directly to `%d`, so printing can show computed values.",
            "Use a single `printf` call to print the line `3 + 4 = 7`, where the right-hand side " +
            "comes from a `%d` format specifier evaluating `3 + 4`.",
            "End the line with a newline.",
        };

    /// <summary>Hints — one (possibly empty) <see cref="string"/> per <see cref="LessonMetadata.MaxSubmissionsPerDay"/>, in order of increasing generosity.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
        new[]
        {
            "You can pass `3 + 4` directly as the value argument; no extra variable is required here.",
            "Structural check: keep the left side text literal and put only the computed part in `%d`.",
            "Skeleton: `printf(\"<left side> = %d\\n\", <addition expression>);`",
        };

    /// <summary>This lesson's plan: the curated standard, the scaffold, the expectations, and the stepping stones.</summary>
    /// <param name="rng">Unused; the parameter is part of the strategy contract. See <see cref="CLessonStrategyBase.BuildClangPlan"/>.</param>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("3 + 4 = 7\n"),
            starter:
                """
                #include <stdio.h>

                int main(void) {
                    // print one line where %d receives an addition expression
                    return 0;
                }
                """ + "\n",
            introduced: ClangLessonIntroduced.Of(null, null, null, new[] { "+" }),
            null,
            new[] { new ClangLessonReference(80101, "%d format specifier") });
}
