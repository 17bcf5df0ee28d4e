
/*
 * Defines a zero-check challenge. A prelude sets rcx to zero, the learner probes it with test and
 * branches with jz, and the grading plan asserts the value written to rdx on the zero path.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

public sealed class Lesson50403_TestSelf : X86LessonStrategyBase
{
    /// <summary>
    /// test rcx, rcx computes 0 AND 0 = 0, which sets ZF, so jz is taken and rdx becomes 1. A
    /// nonzero seed such as 4 gives 4 AND 4 = 4 with ZF clear, and the expected 1 would no longer
    /// hold.
    /// </summary>
    private const string Body = "mov rcx, 0\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50403,
        Title: "test and jz",
        Description: "Use the canonical zero-check pattern that appears in real loops and guard clauses.",
        Category: LessonCategory.X86ControlFlow,
        Difficulty: 2,
        Prerequisites: [50402],
        Tags: ["x86", "control-flow", "test", "jz"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 26,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "`test reg, reg` is the standard zero probe because it preserves the register value while setting flags.",
        "The scaffold loaded `rcx = 0`.",
        "Use `test rcx, rcx` + `jz` to check whether rcx is zero. If zero, set `rdx = 1`; otherwise set `rdx = 0`.",
        "After your code, `rdx` should hold `1`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`test` updates flags from a bitwise AND result but discards the computed value.",
        "`jz` branches when ZF=1, so use it to route the zero path to its own label.",
        "Skeleton: `test` -> `jz <isZero>` -> nonzero assignment -> `jmp <done>` -> `<isZero>:` -> zero assignment."
    ];

    /// <summary>
    /// Introduced also lists jnz, the inverse branch. A solution that jumps with jnz to the nonzero
    /// label and lets the zero case fall through reaches the same rdx = 1.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rdx", 1)),
        GnuStarter: GnuStarter(Body),
        FasmStarter: FasmStarter(Body),
        NasmStarter: NasmStarter(Body),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["test", "jz", "jnz"]),
        References: [new(50400, "cmp + je")]);
}
