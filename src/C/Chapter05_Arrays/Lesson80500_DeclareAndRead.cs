/*
 * Defines one C lesson as a strategy subclass made of fixed metadata, learner-facing instruction
 * and hint lists, and a clang grading plan built through PlanFor. The plan compiles the learner's
 * program as C17 and asserts on stdout. The three lines named in the instructions must therefore
 * equal the assertion string character for character, including the newline after each line.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter05_Arrays;

// ========================================================================
// Chapter 5.Arrays — Lesson 80500 — Declaring a fixed-size array.
//
// Challenge: Fixed-size arrays store a same-type sequence in a fixed number of
// slots. Declare a length-3 array initialised as <10, 20, 30> and print it.
// Validation: stdout must equal the three lines xs[0] = 10 / xs[1] = 20 /
// xs[2] = 30. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80500_DeclareAndRead : CLessonStrategyBase
{
    /// <summary>
    /// Metadata is created once per instance. LessonKind.Challenge is passed positionally after
    /// named arguments. C# accepts that only while every named argument before it stays in its own
    /// parameter slot, so reordering these arguments breaks compilation. Prerequisite 80405 is also
    /// the first reference listed in the plan.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80500,
        "Declaring a fixed-size array",
        "Store several values together and access each one by its position.",
        LessonCategory.CArrays,
        Difficulty: 2,
        Prerequisites: new[] { 80405 },
        Tags: new[] { "c", "arrays", "subscript" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 30,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The third instruction spells out the same three lines the plan's assertion expects. Editing
    /// the text here without changing the assertion, or the reverse, leaves the lesson unpassable.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: arrays keep same-type values in order, and indexes let you read each slot.",
        "Declare an `int` array `xs` of length 3 and initialise it with the values `10`, `20`, `30` using a braced initializer list: `int xs[3] = {10, 20, 30};`.",
        "Print three lines using `printf`: `xs[0] = 10`, `xs[1] = 20`, `xs[2] = 30`. Each line ends with a newline."
    };

    /// <summary>
    /// Hints use placeholders such as &lt;name&gt; and &lt;length&gt; rather than the literal
    /// answer. They step from the declaration form, to zero-based indexing, to a printf skeleton.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Use declaration shape `int <name>[<length>] = { ... };` with three values.",
        "Read with zero-based indexes: first is `[0]`, second `[1]`, third `[2]`.",
        "Skeleton: three `printf` lines, each using one indexed element as the `%d` value."
    };

    /// <summary>
    /// The starter compiles but prints nothing, so its empty stdout differs from the expected text
    /// until the learner adds the array and three printf calls. Each expected line has the form
    /// xs[i] = value; index 1, for example, gives "xs[1] = 20\n". This lesson records [] as its
    /// introduced operator.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("xs[0] = 10\nxs[1] = 20\nxs[2] = 30\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // create a 3-item array, then print each index on its own line\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(operators: new[] { "[]" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80405, "Recursion and the ternary operator — closes Chapter 4"),
            new ClangLessonReference(70500, "The C++ alternative: std::vector (dynamic, owning)"),
            new ClangLessonReference(70505, "The C++ alternative: std::array (the direct fixed-size analogue)")
        });
}
