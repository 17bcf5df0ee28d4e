
/*
 * Defines a graded x86 challenge in which the learner branches with cmp and je. The shared Body
 * constant seeds rbx and rcx with equal values and is passed to each dialect's starter builder.
 * The instruction and hint lists describe the expected shape of the solution. The plan's assertion
 * checks the final rdx value, and Metadata places the lesson after lesson 50304.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

public sealed class Lesson50400_CmpAndJe : X86LessonStrategyBase
{
    /// <summary>
    /// Both registers get 10, so cmp sets ZF and je is taken. The two lines are valid in all three
    /// dialects, so one string serves every starter.
    /// </summary>
    private const string Body = """
mov rbx, 10
mov rcx, 10
""";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Control flow in assembly is a two-step rhythm: set flags, then jump based on those flags.",
        "The scaffold loaded `rbx = 10` and `rcx = 10`.",
        "Use `cmp rbx, rcx` to compare them, then `je equal` to jump to a label `equal:` you define yourself.",
        "Between the `je` and the `equal:` label, set `rdx = 0`. Past the `equal:` label, set `rdx = 1`.",
        "After your code, `rdx` should hold `1` (because they ARE equal, the jump should be taken)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`cmp` updates flags as if subtraction happened; `je` reads ZF to decide whether to branch.",
        "Use one forward label for the equal case and place a fallback assignment before the label.",
        "Skeleton: compare -> conditional jump -> fallback write -> `<label>:` -> success write."
    ];

    /// <summary>
    /// Only rdx is asserted; rbx and rcx are not compared after the run. Introduced lists cmp and
    /// je as new instructions and user-label as a new section kind.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rdx", 1)),
        GnuStarter: GnuStarter(Body),
        FasmStarter: FasmStarter(Body),
        NasmStarter: NasmStarter(Body),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(
            instructions: ["cmp", "je"],
            sections: ["user-label"]),
        References: [new X86LessonReference(50205, "RFLAGS — the bits cmp updates")]);

    public override LessonMetadata Metadata { get; } = new(
        Id: 50400,
        Title: "cmp and je",
        Description: "Turn flag results into control flow by taking a branch only when equality is true.",
        Category: LessonCategory.X86ControlFlow,
        Difficulty: 2,
        Prerequisites: [50304],
        Tags: ["x86", "control-flow", "cmp", "je"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 23,
        Shape: LessonShape.ClassMembers);
}
