/*
 * Sets up the pass-by-value struct lesson: the learner's C17 program defines translate, calls it
 * once, and must print both the untouched original and the returned copy. The expected stdout
 * holds two lines, and the first one shows that the caller's p was not changed. The metadata
 * places this lesson after 80702.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter07_Structs;

/// <summary>
/// Demonstrates C pass-by-value semantics:
/// <list type="bullet">
///   <item>Calling idiom: <c>Point q = translate(p, 10, 20);</c> — defined + invoked here.</item>
///   <item>New concept: pass-by-value semantics — modifying the
///         parameter inside the function does NOT modify the caller's struct, so updates
///         need to be returned and reassigned in the caller.</item>
///   <item>Uses the typedef&rsquo;d <c>Point</c> from Lesson 80701 (no <c>struct</c> keyword noise).</item>
/// </list>
/// </summary>
public sealed class Lesson80703_PassAndReturnByValue : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80703,
        Title: "Passing and returning a struct by value",
        Description: "See pass-by-value with structs by returning an updated copy.",
        Category: LessonCategory.CStructs,
        Difficulty: 2,
        Prerequisites: [80702],
        Tags: ["c", "structs", "functions", "pass-by-value", "return"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 45,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Worked values: p starts at (1, 2), and translate adds dx = 10 and dy = 20 to its copy,
    /// giving q = (11, 22) while p still prints (1, 2). Changing any of these four numbers means
    /// updating the expected stdout in BuildClangPlan too.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: passing a struct by value copies it, so the original stays unchanged.",
        "Define `typedef struct { int x; int y; } Point;` above `main`.",
        "Below the typedef, define `Point translate(Point p, int dx, int dy)` that sets `p.x = p.x + dx;`, `p.y = p.y + dy;`, and `return p;`. (The local `p` is a COPY of the caller's value — modifying it does not reach the caller.)",
        "Inside `main`, declare `Point p;`, set `p.x = 1;`, `p.y = 2;`, and call `Point q = translate(p, 10, 20);`.",
        "Print two lines: `p = (1, 2)` and `q = (11, 22)`, each terminated by a newline. The first line proves the original `p` is unchanged."
    ];

    /// <summary>
    /// The skeleton leaves dx and dy as placeholders. Only the arguments 10 and 20 from the
    /// instructions produce the graded output.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Inside `translate`, update the local parameter copy and return it.",
        "Print both `p` and `q` to show original vs returned copy.",
        "Skeleton:\n`Point translate(Point p, int dx, int dy) { p.x = p.x + dx; p.y = p.y + dy; return p; }`\n`Point q = translate(p, <dx>, <dy>);`"
    ];

    /// <summary>
    /// The expected string needs both lines in order, p first, each ending in a newline. Empty is
    /// passed as introduced, so this lesson records nothing as newly introduced; it teaches copy
    /// semantics with syntax covered in earlier lessons.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("p = (1, 2)\nq = (11, 22)\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "// define Point plus a translate function that returns an updated copy\n\n" +
                "int main(void) {\n" +
                "    // build p, call translate, then print p and q\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Empty,
            references:
            [
                new ClangLessonReference(80702, "Pointers to struct (the cheaper alternative to by-value)"),
                new ClangLessonReference(80402, "Functions returning a value (here the value is a struct)"),
            ]);
}
