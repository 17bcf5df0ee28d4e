
/*
 * Defines a graded challenge on manual stack locals. The learner reserves 16 bytes by lowering
 * rsp, stores two qwords at offsets 0 and 8, loads them back, then restores rsp. Starters are
 * empty, and the plan checks the two loaded registers.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter05_Stack;

public sealed class Lesson50502_LocalsOnStack : X86LessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Manual local storage follows one rule: reserve space, use it, then restore the stack pointer.",
        "Reserve 16 bytes of stack space with `sub rsp, 16`.",
        "Store `7` at `[rsp]` and `42` at `[rsp + 8]`. Then load those into `rbx` and `rcx` respectively.",
        "Restore `rsp` with `add rsp, 16` so the stack is balanced.",
        "After your code, `rbx` should hold `7` and `rcx` should hold `42`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Subtracting from `rsp` allocates stack space because the stack grows toward lower addresses.",
        "Use two qword slots at offsets `0` and `+8`, then load them back into the target registers.",
        "Skeleton: reserve -> store slot0/slot1 -> load slot0/slot1 -> restore `rsp`."
    ];

    /// <summary>
    /// Trace: 7 goes to [rsp] and 42 to [rsp + 8]. These two 8-byte slots exactly fill the 16
    /// reserved bytes. Loading slot 0 into rbx and slot 8 into rcx gives the asserted pair (7, 42).
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 7), ("rcx", 42)),
        GnuStarter: GnuStarter(string.Empty),
        FasmStarter: FasmStarter(string.Empty),
        NasmStarter: NasmStarter(string.Empty),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [
            new X86LessonReference(50500, "push and pop"),
            new X86LessonReference(50304, "qword size specifier")]);

    /// <summary>
    /// Difficulty 3 is one above the frame-prologue lesson 50501 that this lesson requires.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50502,
        Title: "Locals on the stack",
        Description: "Allocate local stack storage manually so you can place and retrieve temporary values by offset.",
        Category: LessonCategory.X86Stack,
        Difficulty: 3,
        Prerequisites: [50501],
        Tags: ["x86", "stack", "locals"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 31,
        Shape: LessonShape.ClassMembers);
}
