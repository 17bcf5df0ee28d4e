/*
 * Builds the lesson that follows 80500, in which array elements are written by subscript after
 * declaration instead of being set in the initializer. The metadata, instructions, hints and clang
 * plan are separate members. They stay consistent only because the line the instructions ask for
 * equals the single assertion string.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter05_Arrays;

// ========================================================================
// Chapter 5.Arrays — Lesson 80501 — Writing to array elements.
//
// Challenge: Arrays can be updated after declaration by assigning to each
// index. Declare int xs[3] storage, write xs[0]/xs[1]/xs[2], then print one
// summary line.
// Validation: stdout must equal `xs = 10 20 30\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80501_WriteByIndex : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisite 80500 is the preceding array lesson, and lesson number 31 follows that lesson's
    /// 30. The lvalue tag reflects that the subscript now appears on the left of =.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80501,
        "Writing to array elements",
        "Write values into array slots yourself so you control each position.",
        LessonCategory.CArrays,
        Difficulty: 2,
        Prerequisites: new[] { 80500 },
        Tags: new[] { "c", "arrays", "subscript", "lvalue" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 31,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Either initializer leaves zeros in all three slots, because C zero-fills elements left out
    /// of a braced list. The assignments then overwrite those zeros, so the program prints 10 20 30
    /// with either form.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: indexes are used for both reading and writing array elements.",
        "Declare an `int` array `xs` of length 3, initialised to all zeros: `int xs[3] = {0, 0, 0};` (or the shorthand `int xs[3] = {0};` which zero-fills the rest — explained in the hints).",
        "Assign three values via subscript: `xs[0] = 10;`, `xs[1] = 20;`, `xs[2] = 30;`.",
        "Print one line: `xs = 10 20 30` followed by a newline."
    };

    /// <summary>
    /// In the skeleton, the escaped \\n inside the C# string shows the learner a literal
    /// backslash-n, which is what the printf format needs.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Place assignments in index order so it's easy to verify each slot.",
        "You can print all three values in one `printf` using three `%d` placeholders.",
        "Skeleton: `printf(\"<label> %d %d %d\\n\", <arr>[0], <arr>[1], <arr>[2]);`"
    };

    /// <summary>
    /// The expected stdout is one line: the label followed by the three values separated by single
    /// spaces. With 10, 20 and 30 in slots 0 to 2 this gives "xs = 10 20 30\n". Introduced is Empty
    /// because 80500 already recorded [].
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("xs = 10 20 30\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // initialize array storage, assign by index, then print one summary line\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80500, "Reading elements via subscript"),
            new ClangLessonReference(70501, "The C++ alternative: brace-initialising a vector")
        });
}
