/*
 * Builds a GNU-only challenge whose starter is an exit body with no directives above it. The
 * learner must add .intel_syntax noprefix, .global _start and .section .text. The FASM and NASM
 * starters are null, and only GnuOnly dialects are allowed. The body loads 17 into rdi and 60 into
 * rax, so the expected exit status is 17.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter09_DialectQuirks;

public sealed class Lesson50904_GnuIntelSyntaxOverride : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50904,
        "GNU as: .intel_syntax noprefix",
        "Practice GNU-as setup required to use Intel-style operand ordering in this curriculum.",
        LessonCategory.X86DialectQuirks,
        1,
        [50803],
        ["x86", "gnu", "dialect"],
        4,
        [],
        LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        51,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The first line uses #, which is GNU as's comment character. The body is written in Intel
    /// operand order with bare register names, which is why it relies on .intel_syntax noprefix.
    /// </summary>
    private const string Starter = "# Add GNU directives above: intel syntax, global, and text section\n_start:\n    mov rdi, 17\n    mov rax, 60\n    syscall\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "GNU as defaults differ from NASM/Fasm, so startup directives are mandatory before Intel-style code.",
        "GNU as defaults to AT&T syntax (destination on the right). Add `.intel_syntax noprefix` so the body assembles in Intel syntax.",
        "Also declare `.global _start` and `.section .text`.",
        "Program exits with code 17.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Prepend all three directives before `_start` and keep the execution body untouched.",
        "Order can vary, but all declarations must appear before instructions.",
        "Skeleton: intel-syntax line + global export + text-section line.",
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: new ExitCodeEqualsAssertion(17),
        FasmStarter: null,
        NasmStarter: null,
        GnuStarter: Starter,
        AllowedDialects: GnuOnly,
        References: [new X86LessonReference(50002, "Dialect picker — GNU overview")],
        Introduced: X86LessonIntroduced.Empty);
}
