/*
 * Builds a GNU-only challenge whose starter already has the directives, sets rcx to 3, and exits
 * with rdi copied from rcx. The learner inserts a .L loop between those two points. The exit
 * status is rcx's value after the loop, so the assertion of status 0 is met by a loop that drives
 * rcx down to zero.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter09_DialectQuirks;

public sealed class Lesson50905_GnuLocalLabels : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50905,
        "GNU as: local labels with .L",
        "Use GNU local labels to structure loops without exporting extra symbols.",
        LessonCategory.X86DialectQuirks,
        2,
        [50904],
        ["x86", "gnu", "labels"],
        5,
        [],
        LessonKind.Challenge,
        LessonGradingRuntime.BlinkX86,
        52,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Traced: dec takes rcx from 3 to 2, 1 and 0, jnz falls through once rcx is zero, and mov rdi,
    /// rcx then sets status 0. With no loop inserted, the status would be 3.
    /// </summary>
    private const string Starter = ".intel_syntax noprefix\n.global _start\n.section .text\n_start:\n    mov rcx, 3\n# Add a `.L...` loop here that decrements rcx to zero\n    mov rdi, rcx\n    mov rax, 60\n    syscall\n";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Local labels keep internal control-flow names private while still making loops readable.",
        "Write a loop using a `.L` local label. Decrement `rcx` until it reaches `0`, then fall through to the exit code.",
        "The program will then exit with `rdi = 0` (the final value of rcx)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Create one `.L...` loop head label and branch back to it while `rcx` remains non-zero.",
        "Place the decrement inside that loop body so progress toward zero is guaranteed.",
        "Skeleton: `.L<label>:` -> `dec rcx` -> `jnz .L<label>`."
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: new ExitCodeEqualsAssertion(0),
        FasmStarter: null,
        NasmStarter: null,
        GnuStarter: Starter,
        AllowedDialects: GnuOnly,
        References: [new X86LessonReference(50400, "Labels and user-defined jumps")],
        Introduced: X86LessonIntroduced.Of(null, [".l"]));
}
