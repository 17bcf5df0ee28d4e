
/*
 * Defines an if/else challenge built from jne and an unconditional jmp. A prelude loads two
 * unequal values, and the learner branches on the comparison into one of two rdx assignments. The
 * grading plan asserts the value from the not-equal branch.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

public sealed class Lesson50401_JneAndUnconditionalJmp : X86LessonStrategyBase
{
    /// <summary>
    /// 5 and 7 differ, so cmp rbx, rcx computes 5 - 7 = -2 and leaves ZF clear. jne is then taken
    /// to nope:, which sets rdx to 100; equal seeds would produce 999 instead and fail the
    /// assertion.
    /// </summary>
    private const string Body = "mov rbx, 5\nmov rcx, 7\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50401,
        Title: "jne and unconditional jmp",
        Description: "Model a clean if/else layout by combining conditional and unconditional jumps.",
        Category: LessonCategory.X86ControlFlow,
        Difficulty: 2,
        Prerequisites: [50400],
        Tags: ["x86", "control-flow", "jne", "jmp"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 24,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "A robust branch structure assigns one path, then uses `jmp` to avoid accidentally running the other path.",
        "The scaffold loaded `rbx = 5`, `rcx = 7`.",
        "Compare them. If they're NOT equal, jump to a `nope:` label and set `rdx = 100`. If they ARE equal, set `rdx = 999`.",
        "After both branches, jump (unconditionally) to a `done:` label to skip past the other branch.",
        "After your code: `rdx` should hold `100` (since 5 != 7, the `nope` path runs)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`jne` is the unequal branch partner to `je`; it triggers when the comparison did not match.",
        "Use a `done:` label and one unconditional `jmp` so the chosen branch does not fall into the opposite block.",
        "Skeleton: compare -> `jne <notEqual>` -> equal assignment -> `jmp <done>` -> `<notEqual>:` -> other assignment -> `<done>:`."
    ];

    /// <summary>
    /// The asserted 100 is tied to the prelude values. The jmp to done: matters on the fall-through
    /// path: without it, the equal branch would run on into nope: and overwrite rdx with 100.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rdx", 100)),
        GnuStarter: GnuStarter(Body),
        FasmStarter: FasmStarter(Body),
        NasmStarter: NasmStarter(Body),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["jne", "jmp"]),
        References: [new(50400, "cmp and je")]);
}
