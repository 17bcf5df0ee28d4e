/*
 * Defines the Chapter 5 lesson in which a `for` loop prints each element of a five-element `int`
 * array on its own line. `Metadata` chains it after 80501. The instructions fix the array
 * contents. The hints show an index running from 0 to below the length. `BuildClangPlan` gives a
 * starter with only `main`, plus the five expected lines.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter05_Arrays;

public sealed class Lesson80502_LoopOverArray : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80502,
        Title: "Looping over an array",
        Description: "Combine loops and arrays so your program can handle lists efficiently.",
        Category: LessonCategory.CArrays,
        Difficulty: 2,
        Prerequisites: [80501],
        Tags: ["c", "arrays", "for-loop", "iteration"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 32,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The array line is an interpolated string, so `{{` and `}}` emit single braces. Dropping the
    /// `$` would show the student doubled braces.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: loops pair naturally with arrays because indexes move through each element.",
        $"Declare `int xs[5] = {{10, 20, 30, 40, 50}};`.",
        "Use a `for` loop to print each element on its own line. Output, exactly: the five lines `10`, `20`, `30`, `40`, `50`."
    };

    /// <summary>
    /// The loop bound is left as `&lt;length&gt;`. The next lesson, 80503, replaces a hard-coded
    /// length with a sizeof computation.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Use a loop index starting at `0` and stop before the array length.",
        "Inside the loop body, print `xs[i]` with `%d`.",
        @"Skeleton: `for (int i = 0; i < <length>; i++) { printf(""%d\n"", xs[i]); }`"
    };

    /// <summary>
    /// Each element is printed with `%d` and a newline, so the output is `10` through `50`, one per
    /// line, matching the asserted string. The starter has no array, so the student declares it as
    /// well.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("10\n20\n30\n40\n50\n"),
            starter: "#include <stdio.h>\n\nint main(void) {\n    // loop from index 0 up to length-1 and print each element\n    return 0;\n}\n",
            // Empty: this lesson introduces no API *identifier* — it
            // combines the `for` loop with an array.
            ClangLessonIntroduced.Empty,
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80303, "The classic three-part `for` loop"),
                new ClangLessonReference(80501, "Writing to elements via subscript"),
                new ClangLessonReference(70502, "The C++ sibling: classic for-loop over a std::vector"),
                new ClangLessonReference(70503, "The C++ extra that C lacks: range-based for-loop")
            });
}
