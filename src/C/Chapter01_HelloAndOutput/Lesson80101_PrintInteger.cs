using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter01_HelloAndOutput;

/// <summary>
/// First stop on the arrow from <see cref="Lesson80100_PrintfBasics"/>: put a number in the
/// middle of the printed sentence with <c>%d</c> instead of hard-coding the whole line.
/// </summary>
public sealed class Lesson80101_PrintInteger : CLessonStrategyBase
{
    /// <summary>
    /// The prerequisite 80100 places this challenge right after printf basics, and 80102 names this
    /// lesson as its own prerequisite, so renumbering the guid breaks that chain. The grader
    /// compares stdout exactly against "The answer is 42\n", so the instructions, hints and
    /// scaffold must all keep that exact sentence, the single space before 42, and the trailing
    /// newline. The starter code only holds a marker comment and return 0, so the learner writes
    /// the printf call. The scaffold is a raw string plus "\n", which makes the file the learner
    /// sees end in a newline.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80101,
            Title: "Print an integer",
            Description: "Learn how `%d` inserts a number so your output can mix words and values.",
            Category: LessonCategory.COutput,
            Difficulty: 1,
            Prerequisites: new[] { 80100 },
            Tags: new[] { "c", "printf", "format-specifier" },
            EstimatedMinutes: 4,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Challenge,
            LessonNumber: 12);

    /// <summary>Instructions — the task, in describe size.</summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept first: format specifiers let one line template print changing values.",
            "Print the line `The answer is 42`, where the number `42` is supplied by a `%d` " +
            "format specifier rather than baked into the format string.",
            "End the line with a newline.",
        };

    /// <summary>Hints — one (possibly empty) <see cref="string"/> per <see cref="LessonMetadata.MaxSubmissionsPerDay"/>, in order of increasing generosity.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
        new[]
        {
            "Use a format string as a sentence template, then pass the number as another argument.",
            "Structural check: one `%d` in the string means one integer argument after the string.",
            "Skeleton: `printf(\"<text with %d>\\n\", <integer value>);`",
        };

    /// <summary>This lesson's plan: the curated standard, the scaffold, the expectations, and the stepping stones.</summary>
    /// <param name="rng">Unused; the parameter is part of the strategy contract. See <see cref="CLessonStrategyBase.BuildClangPlan"/>.</param>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("The answer is 42\n"),
            starter:
                """
                #include <stdio.h>

                int main(void) {
                    // print one line using %d and one integer argument
                    return 0;
                }
                """ + "\n",
            introduced: ClangLessonIntroduced.Of(null, null, null, new[] { "%d" }),
            null,
            new[] { new ClangLessonReference(80100, "printf basics") });
}
