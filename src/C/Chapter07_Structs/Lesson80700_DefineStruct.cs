/*
 * Sets up the first structs lesson: fixed metadata, instruction and hint text, and a plan that
 * compiles the learner's C17 program and compares its stdout with one exact string. The
 * instructions, hints and expected output all rely on the values 3 and 4, so changing one without
 * the others makes the lesson impossible to pass.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter07_Structs;

public sealed class Lesson80700_DefineStruct : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites places this lesson after 80605, and 80701 lists 80700 as its own prerequisite,
    /// so changing Id breaks that chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80700,
        Title: "Your first struct",
        Description: "Group related values into one record so data is easier to manage.",
        Category: LessonCategory.CStructs,
        Difficulty: 2,
        Prerequisites: [80605],
        Tags: ["c", "structs", "dot"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 42,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: a `struct` bundles multiple fields under one named type.",
        "Above `main`, define a `struct Point` with two `int` fields named `x` and `y`. Don't forget the trailing semicolon after the closing brace — it's required.",
        "Inside `main`, declare a `struct Point p;`. Set `p.x = 3;` and `p.y = 4;`.",
        "Print one line `(3, 4)` followed by a newline. Use `%d` twice — once for each field, via the `.` operator."
    ];

    /// <summary>
    /// Inside these C# literals, \\n becomes the two characters backslash-n, which the learner sees
    /// as C source. A bare \n splits the skeleton into separate display lines.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Define the type first with fields and a trailing `;` after the closing brace.",
        "In `main`, create one variable of that type and assign through dot fields.",
        "Skeleton:\n`struct <Name> { int x; int y; };`\n`struct <Name> p;`\n`p.x = <value>; p.y = <value>;`\n`printf(\"(%d, %d)\\n\", p.x, p.y);`"
    ];

    /// <summary>
    /// The starter prints nothing, so it cannot match the expected stdout until the learner adds
    /// the struct and the printf. The first argument of Of lines up with the named keywords
    /// parameter used in 80701, and the fourth slot carries the `.` token.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("(3, 4)\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "// define a Point-like struct with two int fields\n\n" +
                "int main(void) {\n" +
                "    // create a struct variable, set fields, then print them\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                new[] { "struct" },
                null,
                null,
                new[] { "." }),
            references:
            [
                new ClangLessonReference(80605, "NULL — closes Chapter 6"),
                new ClangLessonReference(70700, "The C++ alternative: same `struct` shape, members default-public"),
            ]);
}
