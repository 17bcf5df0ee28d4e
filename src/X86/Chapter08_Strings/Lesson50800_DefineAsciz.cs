/*
 * Builds the NUL-terminated-string challenge. The starter declares a three-byte msg (h, i, then a
 * zero byte) and leaves the body empty for a scan loop followed by write and exit. Grading
 * requires stdout to be exactly hi with exit status 0, so the count passed to write must be 2.
 * Writing 3 bytes would include the NUL and fail the exact match.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter08_Strings;

public sealed class Lesson50800_DefineAsciz : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50800,
        "NUL-terminated strings",
        "Learn the C-style string boundary rule by scanning until NUL and printing only meaningful bytes.",
        LessonCategory.X86Strings,
        2,
        [50704],
        ["x86", "strings", "asciz"],
        6,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        43);

    /// <summary>
    /// .asciz appends the zero byte itself, while FASM and NASM spell it out as a trailing 0. All
    /// three dialects end up with the same three bytes.
    /// </summary>
    private const string GnuData = "msg:    .asciz \"hi\"\n";
    private const string FasmData = "msg db \"hi\", 0\n";
    private const string NasmData = "msg: db \"hi\", 0\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "NUL-terminated strings are lengthless containers, so you compute length by scanning for byte value 0.",
        "The scaffold defines `msg` as the bytes `'h'`, `'i'`, `0` (NUL-terminated).",
        "Write a loop that walks `msg` until it finds the NUL, counting the non-NUL bytes in `rcx`.",
        "Then use `write` to print exactly those `rcx` bytes to stdout. Exit with code 0.",
        "Stdout should be exactly `hi` (no newline, no NUL byte).",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Walk forward one byte at a time until your byte comparison detects the terminator.",
        "Maintain a length counter separately from the pointer so you can pass count into `write`.",
        "Skeleton: init pointer+count -> loop(load/compare/inc) -> write using computed count -> exit.",
    ];

    /// <summary>
    /// The two assertions are joined by All, so correct output paired with a nonzero exit status
    /// still fails.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: All(new StdoutEqualsAssertion("hi"), new ExitCodeEqualsAssertion(0)),
        GnuStarter: GnuBareWithData(GnuData, ""),
        FasmStarter: FasmBareWithData(FasmData, ""),
        NasmStarter: NasmBareWithData(NasmData, ""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(null, [".asciz"]),
        References:
        [
            new X86LessonReference(50404, "Loops"),
            new X86LessonReference(50701, "write syscall"),
        ]);
}
