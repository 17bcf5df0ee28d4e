/*
 * Builds the read-then-echo challenge around an 8-byte buffer named buf. The GNU and NASM starters
 * come from this class's own helpers, which place buf in a .bss section before .text. FASM instead
 * receives buf through the base class's data helper. Grading needs stdout to be exactly abcdefgh
 * with exit status 0, so the bytes read, the buffer size and the write count must all be 8.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter07_Syscalls;

public sealed class Lesson50702_ReadStdin : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50702,
        "Read from stdin",
        "Build a tiny I/O echo path by reading bytes from stdin and writing them back out.",
        LessonCategory.X86Syscalls,
        3,
        [50701],
        ["x86", "syscall", "read", "stdin"],
        8,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        40);

    /// <summary>
    /// Each declaration string ends with a newline because the helpers concatenate it directly
    /// before the .section .text line. Without that newline, the declaration and the section
    /// directive would merge onto one line.
    /// </summary>
    private const string GnuBss = "buf:    .skip 8\n";
    private const string FasmData = "buf rb 8\n";
    private const string NasmBss = "buf: resb 8\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Input and output syscalls share the same shape, so one reinforces the other.",
        "The scaffold reserves an 8-byte buffer named `buf`. Read up to 8 bytes from stdin into `buf` using the `read` syscall (number 0).",
        "Then write the same 8 bytes back to stdout, then exit with code 0.",
        "The playground's stdin will supply the bytes `abcdefgh` — those should appear on stdout.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Configure `read` with fd 0 and buffer metadata, then execute it before any write.",
        "Then configure `write` with fd 1 and the same buffer; finish with a normal `exit`.",
        "Skeleton: read-setup -> `syscall` -> write-setup -> `syscall` -> exit-setup -> `syscall`.",
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng)
    {
        AllOfAssertion assertion = All(
            new StdoutEqualsAssertion("abcdefgh"),
            new ExitCodeEqualsAssertion(0));

        string gnu = GnuBareScaffoldWithBss(GnuBss);

        string fasm = FasmBareWithData(FasmData, "");

        string nasm = NasmBareScaffoldWithBss(NasmBss);
        return new X86LessonPlan(
            Assertion: assertion,
            GnuStarter: gnu,
            FasmStarter: fasm,
            NasmStarter: nasm,
            AllowedDialects: AllDialects,
            Introduced: X86LessonIntroduced.Of(sections: [".skip", "resb", "rb"], syscalls: ["read"]),
            References:
            [
                new X86LessonReference(50301, "bss section"),
                new X86LessonReference(50701, "write syscall pattern"),
            ]);
    }

    /// <summary>
    /// Emits, in order: Intel-syntax mode, the _start export, the .bss section with the caller's
    /// declarations, then .text and the _start label. A placeholder comment follows the label,
    /// marking where the learner's code goes.
    /// </summary>
    private static string GnuBareScaffoldWithBss(string bssDecls) =>
        ".intel_syntax noprefix\n" +
        ".global _start\n" +
        ".section .bss\n" +
        bssDecls +
        ".section .text\n" +
        "_start:\n" +
        "    # Build read -> write -> exit syscall flow here.\n";

    /// <summary>
    /// NASM counterpart of the GNU helper: it has no syntax directive, and its comment uses a
    /// semicolon instead of #.
    /// </summary>
    private static string NasmBareScaffoldWithBss(string bssDecls) =>
        "global _start\n" +
        "section .bss\n" +
        bssDecls +
        "section .text\n" +
        "_start:\n" +
        "    ; Build read -> write -> exit syscall flow here.\n";
}
