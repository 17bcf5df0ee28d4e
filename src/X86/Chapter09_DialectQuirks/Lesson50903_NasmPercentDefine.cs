/*
 * Builds a NASM-only challenge: the GNU and FASM starters are null, and the allowed dialects are
 * NasmOnly. The starter uses SYS_EXIT without defining it, so it assembles only after the learner
 * adds a %define for SYS_EXIT above _start. The starter already puts 13 in rdi, matching the exit
 * status the assertion expects.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter09_DialectQuirks;

public sealed class Lesson50903_NasmPercentDefine : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50903,
        "NASM: %define and %macro",
        "Use NASM preprocessor constants to make syscall code clearer and easier to maintain.",
        LessonCategory.X86DialectQuirks,
        2,
        [50902],
        ["x86", "nasm", "preprocessor"],
        6,
        [],
        LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        50,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The define has to produce 60, the exit number given in the instructions. mov rax, SYS_EXIT
    /// is the only place the syscall number is set before the syscall instruction.
    /// </summary>
    private const string Starter = "global _start\nsection .text\n; Add a `%define` for SYS_EXIT above `_start`\n_start:\n    mov rdi, 13\n    mov rax, SYS_EXIT\n    syscall\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Preprocessor constants replace raw numbers at assembly time and improve readability.",
        "Use `%define` to declare `SYS_EXIT 60` so the body assembles cleanly.",
        "The program exits with code 13.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Define the symbol before `_start` so substitution happens before the first `mov rax, SYS_EXIT`.",
        "Keep the constant name/value pair exact so the existing body compiles.",
        "Skeleton: one `%define <name> <value>` line near the top.",
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: new ExitCodeEqualsAssertion(13),
        GnuStarter: null,
        FasmStarter: null,
        NasmStarter: Starter,
        AllowedDialects: NasmOnly,
        References: [new X86LessonReference(50902, "NASM headers")],
        Introduced: X86LessonIntroduced.Of(null, ["%define"]));
}
