
/*
 * Defines the control-flow capstone, again with empty starters. The learner nests an inner summing
 * loop inside a three-pass outer loop, and the grading plan asserts the grand total in rbx.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

public sealed class Lesson50405_NestedLoops : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 50405,
        Title: "Nested loops",
        Description: "Compose two loops together so you can reason about nested control flow without losing state.",
        Category: LessonCategory.X86ControlFlow,
        Difficulty: 3,
        Prerequisites: [50404],
        Tags: ["x86", "control-flow", "nested-loop", "capstone"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 28,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Nested loops work best when each loop owns a clear role and reset points are explicit.",
        "Compute `(1+2+3) * 3 = 18` using a nested loop:",
        "Outer loop: 3 iterations. Inner loop: sum 1..3 into a temporary register.",
        "Accumulate all three iterations into `rbx`. Final value should be `18`."
    ];

    /// <summary>
    /// The reset is needed: the inner loop sums 1+2+3 = 6 on each pass, and three passes give 18.
    /// If rdx kept its subtotal across passes, it would read 6, 12 and 18, and adding each to rbx
    /// would give 36.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Assign responsibilities: `r8` tracks outer iterations, `rcx` tracks inner counting, and `rdx` holds each inner subtotal.",
        "At the start of each outer pass, reset inner state before entering the inner loop.",
        "Skeleton: init total+outer -> `outer:` reset inner -> `inner:` accumulate/step/check -> add subtotal -> step/check outer."
    ];

    /// <summary>
    /// Only rbx is listed. The r8, rcx and rdx roles in the hints are suggestions, and the
    /// assertion does not name their final values.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 18)),
        GnuStarter: GnuStarter(""),
        FasmStarter: FasmStarter(""),
        NasmStarter: NasmStarter(""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [new(50404, "Simple loop")]);
}
