
/*
 * Defines a graded challenge on the six System V integer argument registers. The starter jumps
 * past an empty sum_six to main, which loads 1 through 6 into rdi, rsi, rdx, rcx, r8 and r9, calls
 * sum_six and copies rax into rbx. The learner writes sum_six, and the plan checks rbx. Separate
 * body strings exist per dialect because of the comment marker.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter06_CallingConvention;

public sealed class Lesson50601_SixIntArgs : X86LessonStrategyBase
{
    /// <summary>
    /// The values are loaded in ABI register order, so each register holds its own argument
    /// position: rdi is 1 and r9 is 6.
    /// </summary>
    private const string GnuBody = """
jmp main
sum_six:
    # Accumulate all six ABI integer args into rax
    ret
main:
    mov rdi, 1
    mov rsi, 2
    mov rdx, 3
    mov rcx, 4
    mov r8, 5
    mov r9, 6
    call sum_six
    mov rbx, rax
""";

    /// <summary>
    /// The FASM and NASM bodies write the comment line with ";", as those dialects do.
    /// </summary>
    private const string FasmBody = """
jmp main
sum_six:
    ; Accumulate all six ABI integer args into rax
    ret
main:
    mov rdi, 1
    mov rsi, 2
    mov rdx, 3
    mov rcx, 4
    mov r8, 5
    mov r9, 6
    call sum_six
    mov rbx, rax
""";

    private const string NasmBody = """
jmp main
sum_six:
    ; Accumulate all six ABI integer args into rax
    ret
main:
    mov rdi, 1
    mov rsi, 2
    mov rdx, 3
    mov rcx, 4
    mov r8, 5
    mov r9, 6
    call sum_six
    mov rbx, rax
""";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "System V argument order is a contract; this exercise trains that register map directly.",
        "Fill in `sum_six` to return the sum of all six argument registers (`rdi + rsi + rdx + rcx + r8 + r9`).",
        "Call site already loads 1, 2, 3, 4, 5, 6 into the argument registers. Sum is 21.",
        "After the program runs, `rbx` should hold `21`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Start with a clean accumulator so each argument contributes once.",
        "Add each argument register into `rax` in a readable order that matches ABI docs.",
        "Skeleton: zero `rax`, then six `add rax, <argReg>` steps."
    ];

    /// <summary>
    /// Trace: 1 + 2 + 3 + 4 + 5 + 6 = 21, so rbx must be 21. If rax is not zeroed first, whatever
    /// it held is added into the sum, which is why the hints open with a clean accumulator.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 21)),
        GnuStarter: GnuStarter(GnuBody),
        FasmStarter: FasmStarter(FasmBody),
        NasmStarter: NasmStarter(NasmBody),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [
            new X86LessonReference(50600, "call and ret")]);

    public override LessonMetadata Metadata { get; } = new(
        Id: 50601,
        Title: "Six integer arguments",
        Description: "Practice the full six-register argument path so multi-parameter functions feel predictable.",
        Category: LessonCategory.X86CallingConvention,
        Difficulty: 3,
        Prerequisites: [50600],
        Tags: ["x86", "calling-convention", "abi"],
        EstimatedMinutes: 7,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 34,
        Shape: LessonShape.ClassMembers);
}
