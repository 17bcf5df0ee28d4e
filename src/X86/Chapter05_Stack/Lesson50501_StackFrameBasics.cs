
/*
 * Defines a graded challenge that rehearses a function prologue and epilogue around a single
 * register write. Starters are empty for all three dialects. The instruction and hint lists
 * describe the push rbp, mov rbp, rsp, pop rbp bracket, and the plan grades the result.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter05_Stack;

public sealed class Lesson50501_StackFrameBasics : X86LessonStrategyBase
{
    /// <summary>
    /// The last instruction tells the learner that the grader checks only rbx. Keep that sentence
    /// in step with the assertion in BuildX86Plan if either changes.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Stack frames create a stable reference point for locals and saved values inside a function body.",
        "Write a textbook function-style prologue: push `rbp`, then move `rsp` into `rbp` so `rbp` now points to the bottom of the new frame.",
        "Then put `123` into `rbx`.",
        "Finish with `pop rbp` to restore the caller's base pointer (the *epilogue*).",
        "After your code, `rbx` should hold `123` and the stack pointer should be unchanged from before the prologue (the grader checks `rbx == 123`)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The prologue saves caller state first, then establishes your frame pointer for predictable addressing.",
        "Do your work after the prologue and restore `rbp` before finishing.",
        "Skeleton: `push rbp` -> `mov rbp, rsp` -> work -> `pop rbp`."
    ];

    /// <summary>
    /// Only rbx == 123 is asserted, which matches the instruction text. Introduced is Empty because
    /// the frame uses only push, pop and mov, and the two References point to the lessons on those.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 123)),
        GnuStarter: GnuStarter(string.Empty),
        FasmStarter: FasmStarter(string.Empty),
        NasmStarter: NasmStarter(string.Empty),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [
            new X86LessonReference(50500, "push and pop"),
            new X86LessonReference(50104, "rbp and rsp")]);

    /// <summary>
    /// Difficulty is 2, the value the call site had named ExpectedHintCount.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50501,
        Title: "Stack frame prologue",
        Description: "Rehearse the classic frame setup so future function bodies have a predictable workspace.",
        Category: LessonCategory.X86Stack,
        Difficulty: 2,
        Prerequisites: [50500],
        Tags: ["x86", "stack", "frame", "prologue"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 30,
        Shape: LessonShape.ClassMembers);
}
