/*
 * Builds the rep stosb challenge. Every starter reserves a four-byte buffer named buf, and the
 * learner fills it with X bytes, writes it and exits. The assertion needs stdout exactly XXXX with
 * status 0, so rcx and the write count must both be 4. Filling only three bytes would leave a zero
 * byte in the output and fail the exact match.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter08_Strings;

public sealed class Lesson50803_RepStosb : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50803,
        "rep stosb",
        "Practice bulk initialization by filling memory with one byte value using repeated stores.",
        LessonCategory.X86Strings,
        3,
        [50802],
        ["x86", "strings", "rep", "stosb"],
        6,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        46);

    /// <summary>
    /// GNU .skip and FASM rb reserve the bytes without listing values, while NASM's times 4 db 0
    /// writes four explicit zeros.
    /// </summary>
    const string GnuData = "buf:    .skip 4\n";
    const string FasmData = "buf rb 4\n";
    const string NasmData = "buf: times 4 db 0\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "`rep stosb` is the mirror of byte-copy: same repetition idea, but one source byte in `al`.",
        "The scaffold reserves a 4-byte buffer `buf` initialised to zeros.",
        "Use `rep stosb` to fill it with four `'X'` bytes (`al = 'X'`, `rdi = buf`, `rcx = 4`).",
        "Then `write(1, buf, 4)` and exit 0. Stdout should be exactly `XXXX`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Load the fill byte into `al`, point `rdi` at the buffer, and set `rcx` to the number of bytes to write.",
        "After filling, verify by writing the same buffer to stdout.",
        "Skeleton: set `al` + `rdi` + `rcx` -> `rep stosb` -> write buffer -> exit."
    ];

    /// <summary>
    /// Only stosb is listed as introduced, because rep already appears in Lesson50802's introduced
    /// list. That lesson is also the one reference.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: All(new StdoutEqualsAssertion("XXXX"), new ExitCodeEqualsAssertion(0)),
        GnuStarter: GnuBareWithData(GnuData, ""),
        FasmStarter: FasmBareWithData(FasmData, ""),
        NasmStarter: NasmBareWithData(NasmData, ""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(new[] { "stosb" }),
        References: [new X86LessonReference(50802, "rep movsb")]);
}
