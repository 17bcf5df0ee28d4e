/*
 * Sets up the typedef follow-up to 80700: the C17 program must print the same (3, 4) line, but the
 * instructions steer the learner to an anonymous struct aliased as Point, so main declares it
 * without the struct keyword. Its metadata lists 80700 as a prerequisite, and 80702 in turn
 * requires this lesson.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter07_Structs;

public sealed class Lesson80701_TypedefStruct : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80701,
        Title: "typedef: a shorter struct name",
        Description: "Use `typedef` to make struct types cleaner to read and write.",
        Category: LessonCategory.CStructs,
        Difficulty: 2,
        Prerequisites: [80700],
        Tags: ["c", "structs", "typedef"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 43,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `typedef` creates a short alias for an existing type.",
        "Above `main`, define a typedef'd struct: `typedef struct { int x; int y; } Point;`.",
        "Inside `main`, declare `Point p;` (note: NO `struct` keyword required now), set `p.x = 3;`, `p.y = 4;`, and print one line `(3, 4)` followed by a newline."
    ];

    /// <summary>
    /// The skeleton leaves the alias as a &lt;Alias&gt; placeholder while the instructions say
    /// Point. The checked stdout never contains the type name, so any alias name passes.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Write the typedef form first, then use the alias type name in `main`.",
        "Access and print fields exactly as before with dot notation.",
        "Skeleton:\n`typedef struct { int x; int y; } <Alias>;`\n`<Alias> p;`\n`p.x = ...; p.y = ...;`\n`printf(\"(%d, %d)\\n\", p.x, p.y);`"
    ];

    /// <summary>
    /// Unlike 80700, Of is called with only the named keywords argument, so typedef is the one
    /// entry recorded as newly introduced. Struct and the `.` token were already recorded by 80700.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("(3, 4)\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "// typedef a struct so you can use a short type name\n\n" +
                "int main(void) {\n" +
                "    // declare alias-typed value, assign fields, print result\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                keywords: new[] { "typedef" }),
            references:
            [
                new ClangLessonReference(80700, "The un-aliased form (with the `struct` keyword everywhere)"),
                new ClangLessonReference(70700, "The C++ alternative: no typedef needed — the type's name IS its tag"),
            ]);
}
