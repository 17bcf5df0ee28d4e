/*
 * Builds the strlen challenge. Each starter contains a driver that loads txt's address into rdi,
 * calls strlen, moves the returned rax into rdi and exits. After the driver comes a strlen stub
 * holding only a comment and ret. Once the learner fills in the stub, the exit status becomes the
 * string's length: 5 for hello, which is the only thing the assertion checks.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter08_Strings;

public sealed class Lesson50801_ManualStrlen : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50801,
        "Manual strlen",
        "Implement a core systems primitive so function-call ABI and byte scanning work together.",
        LessonCategory.X86Strings,
        3,
        [50800],
        ["x86", "strings", "strlen"],
        7,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        44);

    /// <summary>
    /// The string is five letters plus the terminating zero. The zero is not counted, so the
    /// expected length is 5.
    /// </summary>
    private const string GnuData = "txt:    .asciz \"hello\"\n";
    private const string FasmData = "txt db \"hello\", 0\n";
    private const string NasmData = "txt: db \"hello\", 0\n";

    /// <summary>
    /// strlen sits after the exit syscall, so control reaches it only through the call and never
    /// falls into it from the driver.
    /// </summary>
    private const string GnuBody = "lea rdi, [txt]\ncall strlen\nmov rdi, rax\nmov rax, 60\nsyscall\nstrlen:\n    # Count bytes from rdi until NUL; return count in rax\n    ret\n";
    private const string FasmBody = "lea rdi, [txt]\ncall strlen\nmov rdi, rax\nmov rax, 60\nsyscall\nstrlen:\n    ; Count bytes from rdi until NUL; return count in rax\n    ret\n";
    /// <summary>
    /// NASM uses [rel txt] to address txt relative to rip, while the GNU and FASM bodies use a
    /// plain [txt].
    /// </summary>
    private const string NasmBody = "lea rdi, [rel txt]\ncall strlen\nmov rdi, rax\nmov rax, 60\nsyscall\nstrlen:\n    ; Count bytes from rdi until NUL; return count in rax\n    ret\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "This function mirrors real libc behavior: pointer input, length output, no side effects required.",
        "Implement `strlen` (with the System V calling convention: pointer in `rdi`, length out in `rax`).",
        "Walk `rdi` byte by byte until you hit `0`; return the count.",
        "The driver calls strlen on the string `\"hello\"` and exits with the returned length. Exit code should be 5.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use `rax` as your running count and index into the string one byte at a time.",
        "Keep the comparison byte-sized so you're testing one character, not a wider word.",
        "Skeleton: zero count -> byte-compare loop -> increment count until terminator -> `ret`.",
    ];

    /// <summary>
    /// A process exit status keeps only its low 8 bits. That is fine for a 5-byte string, but a
    /// string of 256 or more bytes would wrap.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: new ExitCodeEqualsAssertion(5),
        GnuStarter: GnuBareWithData(GnuData, GnuBody),
        FasmStarter: FasmBareWithData(FasmData, FasmBody),
        NasmStarter: NasmBareWithData(NasmData, NasmBody),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References:
        [
            new X86LessonReference(50600, "Functions with call/ret"),
            new X86LessonReference(50800, "NUL-terminated strings"),
        ]);
}
