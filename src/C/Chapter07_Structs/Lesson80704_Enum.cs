/*
 * Defines the enum lesson, in which the learner declares enum Color, stores GREEN in a variable
 * and prints "green\n" only when the comparison holds. GREEN is the second enumerator, so its
 * value is 1. The test c == GREEN therefore compares 1 with 1, and the guarded printf runs.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter07_Structs;

// ========================================================================
// Chapter 7.Structs — Lesson 80704 — enum: named integer constants.
//
// Challenge: Define `enum Color { RED, GREEN, BLUE };`, declare a
// variable `c` of that type, set it to `GREEN`, then print one line `green`
// followed by a newline if `c == GREEN`.
// Validation: stdout must equal `green\n`. Body shape: ClassMembers.
// ========================================================================

public sealed class Lesson80704_Enum : CLessonStrategyBase
{
    /// <summary>
    /// The category moves to CStructs, with prerequisite 80703, difficulty 2 and lesson number 46.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80704,
        "enum: named integer constants",
        "Give important integer states readable names with `enum`.",
        LessonCategory.CStructs,
        Difficulty: 2,
        Prerequisites: new[] { 80703 },
        Tags: new[] { "c", "enum", "constants" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 46,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Implicit enumerator values start at 0 and increase by one, which gives RED 0, GREEN 1 and
    /// BLUE 2 as the instruction states.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: enums map names to integer constants, making conditions easier to read.",
        "Above `main`, define an enum: `enum Color { RED, GREEN, BLUE };`. The values implicitly get `RED == 0`, `GREEN == 1`, `BLUE == 2`.",
        "Inside `main`, declare `enum Color c = GREEN;`.",
        "Print one line `green` followed by a newline IF `c` equals `GREEN`."
    };

    /// <summary>
    /// The skeleton placeholders &lt;A&gt;, &lt;B&gt; and &lt;C&gt; keep the enumerator order. The
    /// branch is taken because the same &lt;B&gt; is both assigned and tested.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Define enum names first, then assign one enum variable in `main`.",
        "Use `if (c == GREEN)` to guard the print.",
        "Skeleton:\n`enum Color { <A>, <B>, <C> };`\n`enum Color c = <B>;`\n`if (c == <B>) { printf(\"<word>\\n\"); }`"
    };

    /// <summary>
    /// This lesson records enum as its introduced keyword. The references point back to 80305
    /// (switch) and 80703.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("green\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "// define an enum with named color constants\n\n" +
            "int main(void) {\n" +
            "    // assign an enum value and branch on it\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(keywords: new[] { "enum" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80305, "switch (enums and switches are a natural pair)"),
            new ClangLessonReference(80703, "Closing in on labelled records — combining enum + struct comes next")
        });
}
