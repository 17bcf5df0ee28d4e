/*
 * Sets up the arrow-operator lesson: the learner's C17 program reuses the typedef'd Point from
 * 80701, writes 7 and 8 through a pointer to a local, and must print exactly (7, 8) plus a
 * newline. The instructions, hints and expected stdout share those two numbers, so they must
 * change together.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter07_Structs;

public sealed class Lesson80702_ArrowOperator : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80702,
        Title: "Pointer to struct: the -> operator",
        Description: "Work with struct pointers using `->`, a core pattern in C codebases.",
        Category: LessonCategory.CStructs,
        Difficulty: 3,
        Prerequisites: [80701],
        Tags: ["c", "structs", "pointers", "arrow"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 44,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Reading through either p or pp is allowed because pp holds &amp;p, so both name the same
    /// storage. For example, after pp-&gt;x = 7, p.x is also 7.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `->` combines pointer dereference and field access in one step.",
        "Above `main`, define `typedef struct { int x; int y; } Point;` (same as Lesson 80701).",
        "Inside `main`, declare `Point p;` and `Point* pp = &p;` (a pointer to `p`).",
        "Set the fields THROUGH THE POINTER using `->`: `pp->x = 7;`, `pp->y = 8;`.",
        "Print one line `(7, 8)` followed by a newline. You may read the values either through `p` directly or through `pp` — both are equivalent."
    ];

    /// <summary>
    /// The skeleton prints p.x and p.y rather than pp-&gt;x, which shows that values written
    /// through the pointer are visible in p.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Create a value plus pointer pair (`Point p; Point* pp = &p;`).",
        "Assign with arrow syntax (`pp->field`) and print fields from either view.",
        "Skeleton:\n`typedef struct { ... } Point;`\n`Point p; Point* pp = &p;`\n`pp->x = <value>; pp->y = <value>;`\n`printf(\"(%d, %d)\\n\", p.x, p.y);`"
    ];

    /// <summary>
    /// Only `-&gt;` is passed, in the fourth slot, and the other slots stay null. The reference
    /// list includes 80600 on pointers, even though that lesson is not this one's direct
    /// prerequisite.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("(7, 8)\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "// define a typedef'd struct used with a pointer\n\n" +
                "int main(void) {\n" +
                "    // set struct fields through pointer with ->, then print\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                null,
                null,
                null,
                new[] { "->" }),
            references:
            [
                new ClangLessonReference(80701, "Typedef'd struct (the type used here)"),
                new ClangLessonReference(80600, "Pointers and dereference (the building blocks)"),
                new ClangLessonReference(70700, "The C++ alternative: references make the `.` vs `->` distinction disappear at the use site"),
            ]);
}
