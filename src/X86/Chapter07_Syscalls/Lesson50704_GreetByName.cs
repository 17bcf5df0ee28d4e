
/*
 * Defines a graded syscall challenge: print a prompt, read input, echo a greeting followed by the
 * bytes read, and exit with 0. The data strings for each dialect define the two text literals with
 * lengths computed by the assembler. The starters wrap these with an empty code argument, so the
 * learner writes every syscall. Grading compares the full stdout and the exit code together.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter07_Syscalls;

public sealed class Lesson50704_GreetByName : X86LessonStrategyBase
{
    /// <summary>
    /// Each length symbol is the current location minus the label, computed by the assembler: 6
    /// bytes for the prompt and 7 for the greeting. Neither literal ends in a newline, so the
    /// prompt and the greeting share one output line.
    /// </summary>
    private const string GnuData = """
prompt:    .ascii "name? "
promptLen = . - prompt
greet:    .ascii "hello, "
greetLen = . - greet
""";

    private const string FasmData = """
prompt db "name? "
promptLen = $ - prompt
greet db "hello, "
greetLen = $ - greet
""";

    private const string NasmData = """
prompt: db "name? "
promptLen equ $ - prompt
greet: db "hello, "
greetLen equ $ - greet
""";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Treat this as an I/O pipeline: prompt, capture bytes, then emit a combined response.",
        "Print the prompt `name? ` to stdout.",
        "Read up to 16 bytes from stdin into a buffer.",
        "Print the literal `hello, ` followed by exactly the bytes read (including the trailing newline).",
        "Exit with code 0. The playground will supply the input `Ada\\n` so your output should be `name? hello, Ada\\n`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Do output in two chunks: fixed greeting text and then the exact byte count returned by `read`.",
        "Preserve the `read` return count before issuing another syscall, since `rax` gets reused.",
        "Skeleton: write prompt -> read input/save count -> write greeting literal -> write buffer with saved count -> exit."
    ];

    /// <summary>
    /// Trace with input "Ada" plus a newline: write the 6 prompt bytes, read returns 4, write the 7
    /// greeting bytes, then write those 4 buffered bytes, giving the expected stdout. Writing the
    /// full 16-byte buffer instead of the saved count would change the output and fail
    /// StdoutEqualsAssertion.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: All(
            new StdoutEqualsAssertion("name? hello, Ada\n"),
            new ExitCodeEqualsAssertion(0)),
        GnuStarter: GnuBareWithData(GnuData, ""),
        FasmStarter: FasmBareWithData(FasmData, ""),
        NasmStarter: NasmBareWithData(NasmData, ""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [
            new X86LessonReference(50701, "write syscall"),
            new X86LessonReference(50702, "read syscall")]);

    public override LessonMetadata Metadata { get; } = new(
        Id: 50704,
        Title: "Greet by name",
        Description: "Compose multiple syscalls into a conversational mini-program that reacts to user input.",
        Category: LessonCategory.X86Syscalls,
        Difficulty: 3,
        Prerequisites: [50703],
        Tags: ["x86", "syscall", "capstone"],
        EstimatedMinutes: 9,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 42,
        Shape: LessonShape.ClassMembers);
}
