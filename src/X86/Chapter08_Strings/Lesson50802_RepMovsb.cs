/*
 * Builds the rep movsb challenge. The starter declares a five-byte src holding howdy and a
 * five-byte zeroed dst. The learner copies src into dst, writes dst and exits. Grading wants
 * stdout exactly howdy with status 0, so the copy count and the write count must both be 5.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter08_Strings;

public sealed class Lesson50802_RepMovsb : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50802,
        "rep movsb",
        "Use a classic string instruction to copy fixed-size byte ranges with minimal loop code.",
        LessonCategory.X86Strings,
        3,
        [50801],
        ["x86", "strings", "rep", "movsb"],
        7,
        [],
        Kind: LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        45);

    /// <summary>
    /// The GNU snippet switches to .section .bss partway through, so src stays wherever the data
    /// helper puts it while dst lands in .bss. FASM reserves dst with rb, and NASM fills it with
    /// times 5 db 0. In every dialect src has no NUL, because neither .ascii nor db appends one.
    /// </summary>
    const string GnuData = "src:    .ascii \"howdy\"\n.section .bss\ndst:    .skip 5\n";
    const string FasmData = "src db \"howdy\"\ndst rb 5\n";
    const string NasmData = "src: db \"howdy\"\ndst: times 5 db 0\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "`rep movsb` turns register setup into an implicit copy loop handled by the CPU.",
        "The scaffold defines `src` = `\"howdy\"` (5 bytes) and `dst` (5 zero bytes).",
        "Use `rep movsb` to copy 5 bytes from `src` to `dst`. Set `rsi` = src, `rdi` = dst, `rcx` = 5, then `rep movsb`.",
        "Then `write(1, dst, 5)` to print the destination, and exit 0.",
        "Stdout should be exactly `howdy`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Prepare source pointer, destination pointer, and byte count before issuing the repeated string op.",
        "`rep` executes the byte-copy primitive until the counter reaches zero.",
        "Skeleton: set `rsi`/`rdi`/`rcx` -> `rep movsb` -> write `dst` -> exit."
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: All(new StdoutEqualsAssertion("howdy"), new ExitCodeEqualsAssertion(0)),
        GnuStarter: GnuBareWithData(GnuData, ""),
        FasmStarter: FasmBareWithData(FasmData, ""),
        NasmStarter: NasmBareWithData(NasmData, ""),
        Introduced: X86LessonIntroduced.Of(["movsb", "rep"], ["times"]),
        AllowedDialects: AllDialects,
        References: [new X86LessonReference(50104,"rsi, rdi, rcx — the implicit operands")]);
}
