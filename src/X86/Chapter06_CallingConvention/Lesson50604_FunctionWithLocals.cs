
/*
 * Defines a capstone calling-convention challenge. The learner implements scale_and_add, which
 * must return (rdi * 10) + rsi in rax, using a stack frame and one local slot. main passes 4 and 3
 * and copies rax into rbx, and the plan checks rbx. One '#'-commented body is shared and converted
 * to ';' for FASM and NASM.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter06_CallingConvention;

public sealed class Lesson50604_FunctionWithLocals : X86LessonStrategyBase
{
    private const string Body = """
jmp main
scale_and_add:
    # Build (rdi * 10) + rsi with a stack local and return in rax
    ret
main:
    mov rdi, 4
    mov rsi, 3
    call scale_and_add
    mov rbx, rax
""";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "This capstone is about composing prior patterns, not learning a new opcode in isolation.",
        "Implement `scale_and_add(rdi, rsi)` → `rax = (rdi * 10) + rsi`.",
        "Use a stack local for the intermediate `rdi * 10` to practice the function-frame pattern from Tier 5.",
        "Call site loads 4 and 3, so the answer is 43. `rbx` should hold 43."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Keep the function-frame lifecycle explicit: prologue, local use, result assembly, epilogue.",
        "Compute the scaled term first, store/reload through one local slot, then add the second argument.",
        "Skeleton: frame setup -> multiply -> local store/load -> add second arg -> frame teardown."
    ];

    /// <summary>
    /// Trace: 4 * 10 = 40 is stored to the local and reloaded, and adding 3 gives 43 in rax, then
    /// in rbx. Introduced lists imul for the multiply. The References point to the frame, locals
    /// and call lessons that the hints combine.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 43)),
        GnuStarter: GnuStarter(Body),
        FasmStarter: FasmStarter(Body.Replace('#', ';')),
        NasmStarter: NasmStarter(Body.Replace('#', ';')),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["imul"]),
        References: [
            new X86LessonReference(50501, "Stack frame prologue"),
            new X86LessonReference(50502, "Locals on the stack"),
            new X86LessonReference(50600, "call and ret")]);

    public override LessonMetadata Metadata { get; } = new(
        Id: 50604,
        Title: "Function with locals",
        Description: "Combine frame setup, local storage, and ABI registers into one realistic function implementation.",
        Category: LessonCategory.X86CallingConvention,
        Difficulty: 3,
        Prerequisites: [50603],
        Tags: ["x86", "calling-convention", "capstone"],
        EstimatedMinutes: 8,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 37,
        Shape: LessonShape.ClassMembers);
}
