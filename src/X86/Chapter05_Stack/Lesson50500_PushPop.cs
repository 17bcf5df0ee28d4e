
/*
 * Defines a graded stack challenge in which the learner pushes two values and pops them into two
 * registers to see last-in-first-out order. Every dialect starter is built from an empty body, so
 * the learner writes all of the code. The plan grades only the final register values.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter05_Stack;

public sealed class Lesson50500_PushPop : X86LessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "The stack is last-in-first-out, so operation order determines which value reappears first.",
        "Push `10` onto the stack, then push `20`. Then pop the top into `rbx` and the next into `rcx`.",
        "Because the stack is LIFO, `rbx` should hold `20` (pushed last, popped first) and `rcx` should hold `10`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`push` stores a value on the stack top and `pop` retrieves from that same top location.",
        "Seed values before each push so you control exactly what lands on the stack.",
        "Skeleton: load first value -> push -> load second value -> push -> pop -> pop."
    ];

    /// <summary>
    /// Trace: push 10 then push 20 leaves 20 on top. The first pop yields 20 into rbx and the
    /// second yields 10 into rcx, the exact pair ExpectRegisters checks. Popping into the registers
    /// in the other order would swap them and fail.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 20), ("rcx", 10)),
        GnuStarter: GnuStarter(string.Empty),
        FasmStarter: FasmStarter(string.Empty),
        NasmStarter: NasmStarter(string.Empty),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["push", "pop"]),
        References: [new X86LessonReference(50001, "Memory and the stack overview")]);

    /// <summary>
    /// Difficulty is 2, the value the call site had named ExpectedHintCount.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50500,
        Title: "push and pop",
        Description: "Feel stack LIFO behavior directly by pushing values and watching pop order reverse them.",
        Category: LessonCategory.X86Stack,
        Difficulty: 2,
        Prerequisites: [50405],
        Tags: ["x86", "stack", "push", "pop"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 29,
        Shape: LessonShape.ClassMembers);
}
