/*
 * Builds the hello-world challenge. Each dialect's starter is a base scaffold plus a data snippet
 * that declares msg and its assembly-time length, with an empty body left for the learner. Grading
 * joins two assertions with All, so stdout must match all 13 bytes exactly and the exit status
 * must be 0. The data snippets, the instruction text and the expected output all spell the same
 * string, so editing one means editing all three.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter07_Syscalls;

public sealed class Lesson50701_HelloWorld : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50701,
        "Hello, world",
        "Make your first graded output path by writing bytes to stdout and then terminating cleanly.",
        LessonCategory.X86Syscalls,
        2,
        [50700],
        ["x86", "syscall", "write", "stdout"],
        7,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        39);

    /// <summary>
    /// In the C# literal, the \\n reaches the assembler as a backslash-n escape inside .ascii,
    /// which becomes one newline byte. len = . - msg subtracts msg's address from the current
    /// location, so 12 letters plus the newline give 13.
    /// </summary>
    private const string GnuData = "msg:    .ascii \"hello, world\\n\"\nlen = . - msg\n";
    /// <summary>
    /// FASM and NASM write the newline as the byte 10 after the string, so their msg is also 13
    /// bytes and len matches the GNU value.
    /// </summary>
    private const string FasmData = "msg db \"hello, world\", 10\nlen = $ - msg\n";
    private const string NasmData = "msg: db \"hello, world\", 10\nlen equ $ - msg\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "The `write` syscall is pure data plumbing: destination fd, buffer pointer, and byte count.",
        "The scaffold has declared `msg` (the bytes \"hello, world\\n\") and a label `len` that resolves to its length.",
        "Use the `write` syscall (number 1) to print it: `rax=1`, `rdi=1` (stdout fd), `rsi=msg`, `rdx=len`, then `syscall`.",
        "After the write returns, exit with code 0.",
        "The grader checks that stdout exactly equals `hello, world\\n` AND that the exit code is 0."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Stage registers for `write` first (`rax`,`rdi`,`rsi`,`rdx`), then execute `syscall` once.",
        "After printing, issue a separate `exit` syscall to end with status 0.",
        "Skeleton: write-setup -> `syscall` -> exit-setup -> `syscall`."
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng)
    {
        AllOfAssertion assertion = All(
            new StdoutEqualsAssertion("hello, world\n"),
            new ExitCodeEqualsAssertion(0));

        string gnu = GnuBareWithData(GnuData, "");

        string fasm = FasmBareWithData(FasmData, "");

        string nasm = NasmBareWithData(NasmData, "");

        
        IReadOnlyList<string> sepSingleCode = AllDialects;
        return new X86LessonPlan(
            Assertion: assertion,
            GnuStarter: gnu,
            FasmStarter: fasm,
            NasmStarter: nasm,
            AllowedDialects: sepSingleCode,
            Introduced: X86LessonIntroduced.Of(sections: [".ascii", "equ"], syscalls: ["write"]),
            References:
            [
                new X86LessonReference(50003, "The hello-world tour"),
                new X86LessonReference(50700, "Writing exit yourself"),
                new X86LessonReference(50300, "Data section"),
            ]);
    }
}
