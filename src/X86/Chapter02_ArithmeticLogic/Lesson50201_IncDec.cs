
/*
 * Defines the inc/dec challenge. rbx starts at 5, is incremented twice and decremented once, and
 * the grading plan asserts 5 + 1 + 1 - 1 = 6 in rbx, alongside metadata and fixed instruction and
 * hint text.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter02_ArithmeticLogic;

public sealed class Lesson50201_IncDec : X86LessonStrategyBase
{
    /// <summary>
    /// Lists 50200 as its prerequisite and takes LessonNumber 13, the slot after the add/sub
    /// lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50201,
        Title: "inc and dec",
        Description: "Learn the compact +1/-1 forms used constantly in counters and loop control.",
        Category: LessonCategory.X86ArithmeticLogic,
        Difficulty: 1,
        Prerequisites: [50200],
        Tags: ["x86", "arithmetic", "inc", "dec"],
        EstimatedMinutes: 3,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 13,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "`inc` and `dec` are specialized arithmetic steps that make counter-style code cleaner.",
        "Start with `rbx = 5`. Use `inc rbx` twice and `dec rbx` once.",
        "After your code, `rbx` should hold `6`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`inc` raises a value by one and `dec` lowers it by one while keeping your destination the same.",
        "After seeding `rbx`, apply two forward steps and one backward step.",
        "Skeleton: `mov rbx, <start>` then `inc rbx` ... `dec rbx`."
    ];

    /// <summary>
    /// The starters are empty, so the learner also writes the mov that seeds rbx with 5. If the
    /// seed or the step counts in the instructions change, the asserted 6 must change with them.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 6)),
        GnuStarter: GnuStarter(""),
        FasmStarter: FasmStarter(""),
        NasmStarter: NasmStarter(""),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(instructions: ["inc", "dec"]),
        References: [new(50200, "add and sub for arithmetic")]);
}
