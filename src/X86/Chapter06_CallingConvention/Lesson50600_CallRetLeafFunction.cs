
/*
 * Defines a graded leaf-function challenge. The starter jumps over an empty add_two routine to
 * main, which loads two argument registers, calls add_two and copies rax into rbx. The learner
 * fills in add_two, and the plan asserts on rbx, so the result must travel through rax across call
 * and ret. Each dialect gets its own body string, and the strings differ only in the comment
 * marker.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter06_CallingConvention;

public sealed class Lesson50600_CallRetLeafFunction : X86LessonStrategyBase
{
    /// <summary>
    /// The leading jmp main keeps execution from falling into add_two before it is called. Without
    /// it, ret would run with no return address pushed by call.
    /// </summary>
    private const string GnuBody = """
jmp main
add_two:
    # Build rax from incoming args: rdi + rsi
    ret
main:
    mov rdi, 3
    mov rsi, 4
    call add_two
    mov rbx, rax
""";

    /// <summary>
    /// Identical to GnuBody apart from using ';' as the comment marker.
    /// </summary>
    private const string FasmBody = """
jmp main
add_two:
    ; Build rax from incoming args: rdi + rsi
    ret
main:
    mov rdi, 3
    mov rsi, 4
    call add_two
    mov rbx, rax
""";

    private const string NasmBody = """
jmp main
add_two:
    ; Build rax from incoming args: rdi + rsi
    ret
main:
    mov rdi, 3
    mov rsi, 4
    call add_two
    mov rbx, rax
""";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Calling convention lessons are about agreements: where inputs arrive and where outputs must be left.",
        "The scaffold defines `add_two:` and `main:`. Your job is to fill in the body of `add_two`.",
        "**The System V AMD64 ABI** says: integer arguments come in `rdi`, `rsi`, ..., and the integer return value goes in `rax`.",
        "Inside `add_two`, compute `rax = rdi + rsi`. The `ret` is already there for you.",
        "After the program runs, `rbx` should hold `7` (3 + 4 from the call site)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use `rax` as the return register and build it from the two incoming argument registers.",
        "A minimal leaf body needs one initialization step and one accumulation step before `ret`.",
        "Skeleton: seed `rax` from first arg, then add second arg into `rax`."
    ];

    /// <summary>
    /// Trace: main loads rdi = 3 and rsi = 4, so add_two must leave 7 in rax. mov rbx, rax then
    /// copies it, and the assertion on rbx sees 7.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 7)),
        GnuStarter: GnuStarter(GnuBody),
        FasmStarter: FasmStarter(FasmBody),
        NasmStarter: NasmStarter(NasmBody),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["call", "ret"]),
        References: [
            new X86LessonReference(50500, "push and pop (call/ret are stack ops too)"),
            new X86LessonReference(50503, "16-byte alignment before call")]);

    public override LessonMetadata Metadata { get; } = new(
        Id: 50600,
        Title: "call and ret",
        Description: "Write your first ABI-shaped leaf function so argument and return register flow becomes concrete.",
        Category: LessonCategory.X86CallingConvention,
        Difficulty: 3,
        Prerequisites: [50503],
        Tags: ["x86", "calling-convention", "call", "ret"],
        EstimatedMinutes: 7,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 33,
        Shape: LessonShape.ClassMembers);
}
