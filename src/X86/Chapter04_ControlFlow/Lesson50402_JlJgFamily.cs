
/*
 * Defines a signed-comparison challenge. The prelude loads a negative and a positive value, the
 * learner computes their maximum into rdx with cmp and a signed jump, and the plan asserts the
 * larger value.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

public sealed class Lesson50402_JlJgFamily : X86LessonStrategyBase
{
    /// <summary>
    /// -3 is stored as 0xFFFFFFFFFFFFFFFD, so a signed jl sees -3 &lt; 10 and picks rcx. An
    /// unsigned comparison would rank rbx above rcx, and a max built on it would yield -3 instead
    /// of 10.
    /// </summary>
    private const string Body = "mov rbx, -3\nmov rcx, 10\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50402,
        Title: "jl, jg, jle, jge",
        Description: "Apply signed comparison jumps to choose results correctly when negatives are involved.",
        Category: LessonCategory.X86ControlFlow,
        Difficulty: 2,
        Prerequisites: [50401],
        Tags: ["x86", "control-flow", "signed"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 25,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Signed and unsigned comparisons are different in assembly; this one uses signed semantics.",
        "The scaffold loaded `rbx = -3` and `rcx = 10` (both signed integers).",
        "Compute `max(rbx, rcx)` into `rdx` using a `cmp` + `jl` (jump if less, signed).",
        "After your code, `rdx` should hold `10`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "After `cmp`, `jl`/`jg` interpret flags using signed rules, which is what you need for negative values.",
        "Write one branch that copies `rbx` and another that copies `rcx`, with a shared `done` label.",
        "Skeleton: signed compare -> conditional jump -> assign first candidate -> jump done -> label -> assign second candidate."
    ];

    /// <summary>
    /// Only rdx is listed, holding 10 = max(-3, 10). Which candidate the learner copies first does
    /// not matter, as long as the signed branch ends by selecting rcx.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rdx", 10)),
        GnuStarter: GnuStarter(Body),
        FasmStarter: FasmStarter(Body),
        NasmStarter: NasmStarter(Body),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["jl", "jg", "jle", "jge"]),
        References: [new(50401, "jne and jmp")]);
}
