/*
 * Describes one graded challenge through the X86LessonStrategyBase overrides: fixed metadata,
 * instruction and hint text, and a plan whose assertion decides pass or fail. The plan expects the
 * process to exit with status 7. It gives every dialect the base class's bare scaffold, so the
 * learner writes the whole exit sequence. The number 7 appears in both the instructions and the
 * assertion, so they must change together.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter07_Syscalls;

public sealed class Lesson50700_ExitWithCode : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50700,
        "Exit with a code",
        "Cross the scaffold boundary by writing your own first syscall sequence for process exit.",
        LessonCategory.X86Syscalls,
        2,
        [50604],
        ["x86", "syscall", "exit"],
        5,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        38);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Syscalls follow a strict register contract: number in `rax`, arguments in designated registers, then `syscall`.",
        "**Starting with this lesson, the scaffold no longer provides the exit sequence.** You write it yourself.",
        "Make a syscall that exits with code `7`. The syscall number for `exit` is `60`, and the exit code goes in `rdi`.",
        "Pattern: load the syscall number into `rax`, the argument into `rdi`, then execute `syscall`.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "For `exit`, argument register `rdi` carries the status code while `rax` identifies syscall 60.",
        "Build the sequence in contract order: load number, load argument, execute syscall.",
        "Skeleton: `mov rax, <exit-syscall>` -> `mov rdi, <code>` -> `syscall`.",
    ];

    /// <summary>
    /// The assertion checks only the exit status, so any instruction sequence that ends with status
    /// 7 passes. The same kind of bare scaffold is handed to GNU, FASM and NASM.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: new ExitCodeEqualsAssertion(7),
        GnuStarter: GnuBareScaffold,
        FasmStarter: FasmBareScaffold,
        NasmStarter: NasmBareScaffold,
        Introduced: X86LessonIntroduced.Of(syscalls: new[] { "exit", "syscall-write-it-yourself" }),
        AllowedDialects: AllDialects,
        References: [new X86LessonReference(50004, "The scaffold's exit sequence — now you write it")]);
}
