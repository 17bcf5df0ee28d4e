/*
 * Defines the lesson that combines a typedef'd enum with a struct holding that enum as a field.
 * main fills a Pixel with x 100, y 200 and color BLUE, then branches on p.color. With BLUE set,
 * the single printed line is "blue at (100, 200)\n", the exact assertion string.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter07_Structs;

// ========================================================================
// Chapter 7.Structs — Lesson 80705 — Composite records link enum and struct.
//
// Challenge: Define enum Color and struct Pixel type aliases, build one Pixel
// in main with coordinates and a color, then print one line telling which
// color is set.
// Validation: stdout must equal `blue at (100, 200)\n`. Body shape:
// ClassMembers.
// ========================================================================

public sealed class Lesson80705_StructWithEnumField : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisite 80704 supplies the enum, and difficulty rises to 3.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        80705,
        "Labelled records: struct + enum together",
        "Combine enum and struct to model richer data in one clean record.",
        LessonCategory.CStructs,
        Difficulty: 3,
        Prerequisites: new[] { 80704 },
        Tags: new[] { "c", "structs", "enum", "composite" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 47,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Color must be declared before Pixel, because Pixel's color field uses that type. Reversing
    /// the two typedefs fails to compile.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: a struct can include enum fields to carry both data and a labeled state.",
        "Above `main`, define `typedef enum { RED, GREEN, BLUE } Color;` and `typedef struct { int x; int y; Color color; } Pixel;`.",
        "Inside `main`, declare a `Pixel p;`, set `p.x = 100;`, `p.y = 200;`, `p.color = BLUE;`.",
        "If `p.color` is `BLUE`, print `blue at (100, 200)` followed by a newline."
    };

    /// <summary>
    /// Pixel p is uninitialised until each field is assigned. All three assignments must therefore
    /// come before the branch reads p.color.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Create both type aliases first (`Color` then `Pixel`) before writing `main` code.",
        "Set all fields, then branch based on `p.color` to print one line.",
        "Skeleton:\n`typedef enum { ... } Color;`\n`typedef struct { int x; int y; Color color; } Pixel;`\n`Pixel p;`\n`// set fields`\n`if (p.color == <chosen color>) { printf(\"<message>\\n\"); }`"
    };

    /// <summary>
    /// The coordinates in the message can be written literally or printed from p.x and p.y; with
    /// 100 and 200 set, both give the same text. Introduced is Empty, and the references cover the
    /// standalone enum, the typedef'd struct and a C++ class analogue.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("blue at (100, 200)\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "// define enum Color and struct Pixel type aliases here\n\n" +
            "int main(void) {\n" +
            "    // create Pixel, set fields, then branch on color\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(80704, "Standalone enum"),
            new ClangLessonReference(80701, "Typedef'd struct"),
            new ClangLessonReference(70705, "The C++ alternative: a class with private data and methods")
        });
}
