
/*
 * Defines a beginner x86 challenge in which the learner seeds rbx, then applies one add and one
 * sub to it. The lesson supplies catalogue metadata, fixed instruction and hint text, and a
 * grading plan. The plan's register assertion must match the arithmetic the text describes: 10 + 7
 * - 5 = 12.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter02_ArithmeticLogic;

public sealed class Lesson50200_AddSub : X86LessonStrategyBase
{
    /// <summary>
    /// Lists 50104 as its prerequisite and takes LessonNumber 12, the slot just before the inc/dec
    /// lesson, which names 50200 as its own prerequisite.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50200,
        Title: "Add and subtract",
        Description: "Build arithmetic confidence by chaining operations in one register and validating the final state.",
        Category: LessonCategory.X86ArithmeticLogic,
        Difficulty: 1,
        Prerequisites: [50104],
        Tags: ["x86", "arithmetic", "add", "sub"],
        EstimatedMinutes: 4,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 12,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Arithmetic instructions mutate their destination in place, so operation order matters.",
        "Put `10` into `rbx`, then `add 7` to it, then `sub 5` from it.",
        "After your three instructions, `rbx` should hold `12`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`add` and `sub` both read the current destination value, then write the updated result back to that destination.",
        "Use one seed instruction, then one additive update, then one subtractive update on the same register.",
        "Skeleton: `mov rbx, <start>` -> `add rbx, <delta>` -> `sub rbx, <delta>`."
    ];

    /// <summary>
    /// All three dialect starters get an empty body, so the learner writes every instruction. The
    /// asserted 12 has to stay in step with the numbers in BuildInstructions.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 12)),
        GnuStarter: GnuStarter(""),
        FasmStarter: FasmStarter(""),
        NasmStarter: NasmStarter(""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["add", "sub"]),
        References: [new(50100, "mov with an immediate")]);
}
