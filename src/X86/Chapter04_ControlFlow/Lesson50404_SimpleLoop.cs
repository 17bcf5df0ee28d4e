
/*
 * Defines a counted-loop challenge with empty starters. The learner initialises an accumulator and
 * a counter and loops over 1 through 10, and the grading plan asserts the sum in rbx.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter04_ControlFlow;

public sealed class Lesson50404_SimpleLoop : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 50404,
        Title: "Your first loop",
        Description: "Build your first counted loop so repetition, updates, and stop conditions click together.",
        Category: LessonCategory.X86ControlFlow,
        Difficulty: 3,
        Prerequisites: [50403],
        Tags: ["x86", "control-flow", "loop"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 27,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Worked trace: rcx runs 1, 2, ..., 10 and adds into rbx on each of ten passes, giving 10 * 11
    /// / 2 = 55. Stopping when rcx reaches 10, rather than after it passes 10, would give 45.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "A counted loop has four parts: initialize, body, step, and continue-condition.",
        "Write a loop that sums the integers from 1 to 10 (inclusive) into `rbx`.",
        "Use a counter in `rcx` (start at 1, increment until it passes 10).",
        "After your loop, `rbx` should hold `55` (the sum of 1..10)."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use one label as the loop head; each trip should accumulate current counter value into the running sum.",
        "Keep `rbx` as the accumulator and `rcx` as the counter that advances toward the stop boundary.",
        "Skeleton: init sum/counter -> `<loopTop>:` body -> step -> compare limit -> conditional jump back."
    ];

    /// <summary>
    /// Introduced is Empty, so the lesson announces no new instruction. The references point back
    /// to inc (50201) and the signed jumps (50402).
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 55)),
        GnuStarter: GnuStarter(""),
        FasmStarter: FasmStarter(""),
        NasmStarter: NasmStarter(""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [new(50201, "inc"), new(50402, "jle")]);
}
