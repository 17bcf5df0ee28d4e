/*
 * Defines the first branching challenge. A prelude sets rbx and rcx to the same value, and the
 * learner compares them and uses je to reach an equal: label that sets rdx. The grading plan
 * asserts rdx after the equal path runs. Metadata, instruction and hint text are fixed, and all
 * three dialect starters share the one prelude.
 */
using SyleZa.Lessons.X86;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

/// <summary>
/// A "hello world" of x86 branching: perform a comparison with
/// <c>cmp rbx, rcx</c> where the scaffold loads <c>rbx = 5</c>,
/// <c>rcx = 5</c>, then route the result through a conditional jump.
/// </summary>
public sealed class Lesson50400_CmpAndJe : X86LessonStrategyBase
{
    /// <summary>
    /// Both registers get 5, so cmp rbx, rcx computes 5 - 5 = 0, sets ZF, and je is taken. If the
    /// values differed, control would go down the other path and the asserted 999 would not be
    /// reached.
    /// </summary>
    private const string Body = "mov rbx, 5\nmov rcx, 5\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50400,
        Title: "cmp and je",
        Description: "First real branch. Compare two values and jump somewhere based on the result.",
        Category: LessonCategory.X86ControlFlow,
        Tier: 2,
        Prerequisites: [50205],
        Tags: ["x86", "control-flow", "cmp", "je"],
        EstimatedMinutes: 6,
        SpecReferences: [],
        Kind: LessonKind.Challenge,
        GradingRuntime: LessonGradingRuntime.BlinkX86,
        SortOrder: 23,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Control flow in assembly is data flow: you set a value to drive what executes next.",
        "Scaffold values are `rbx = 5`, `rcx = 5`.",
        "Compare them, then use one conditional jump that only fires when the values are equal, and send that path to an `equal:` label that sets `rdx = 999`.",
        "Keep the non-equal path untouched by labeling it explicitly and jumping to a shared `done:` label.",
        "After your code: `rdx` should hold `999` (because `rbx == rcx` at start, the branch that runs is the equal one)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`cmp` is for flags only — the destination register is not changed.",
        "A conditional branch is only half the picture; you still need a legal destination label, command, and a `done:` path to rejoin.",
        "Skeleton: `cmp` -> `je <equalLabel>` -> other-case assignment -> `jmp <done>` -> `<equalLabel>:` -> equal-case assignment -> `<done>:`."
    ];

    /// <summary>
    /// Only rdx is listed in the assertion, holding the 999 that the equal path sets.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rdx", 999)),
        GnuStarterAsm: GnuStarter(Body),
        FasmStarterAsm: FasmStarter(Body),
        NasmStarterAsm: NasmStarter(Body),
        Dialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["cmp", "je"]),
        References: [new(50205, "Arithmetic + Logic chapter")]);
}
