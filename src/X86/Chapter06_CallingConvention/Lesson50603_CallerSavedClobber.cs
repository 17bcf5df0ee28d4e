
/*
 * Defines a tutorial lesson on caller-saved versus callee-saved registers, made of five text
 * panels and no graded plan. It follows the callee-saved challenge 50602 and comes before the
 * function-with-locals challenge 50604, which names it as its prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter06_CallingConvention;

public sealed class Lesson50603_CallerSavedClobber : X86LessonStrategyBase
{
    /// <summary>
    /// The register lists in the second and third panels do not overlap, and together they cover
    /// rax through r15 except rsp: nine caller-saved and six callee-saved. Keep them in step with
    /// the shorthand in the fifth panel (rax/rcx/rdx/rsi/rdi/r8-r11 and rbx/rbp/r12-r15) if either
    /// is edited.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new(
            Heading: "Two halves of the same coin",
            Body: "The ABI splits the registers into two groups: **callee-saved** (the function being called must preserve them) and **caller-saved** (the function being called is free to clobber them). If you, the caller, need a register's value to survive across a `call`, and that register is caller-saved, **you save it yourself before the call** (typically by `push`-ing it)."),
        new(
            Heading: "Caller-saved registers",
            Body: "rax, rcx, rdx, rsi, rdi, r8, r9, r10, r11. Everything in the integer return value plus the argument registers plus a couple of scratch registers. The callee can use these freely as scratch space; you've already provided your arguments in them by the time the call happens."),
        new(
            Heading: "Callee-saved registers",
            Body: "rbx, rbp, r12, r13, r14, r15. The callee promises to return them unchanged. If the callee uses them, it pushes them on entry and pops them on exit."),
        new(
            Heading: "Why the split exists",
            Body: "It's a tradeoff between calling overhead and function-internal flexibility. Caller-saved registers let callees be light (no save/restore needed for scratch use); callee-saved registers let callers keep long-lived values without saving them before every call. Modern compilers pick which set to use for each variable based on how often it'd cross a call boundary."),
        new(
            Heading: "Practical rule",
            Body: "Inside a function: clobber rax/rcx/rdx/rsi/rdi/r8-r11 freely. If you need rbx/rbp/r12-r15, push on entry, pop on exit. As a caller: if you have a value in a caller-saved register and need it after the call, push it yourself before the call.")
    ];

    /// <summary>
    /// Difficulty is 1, the value the call site had named ExpectedHintCount; the tutorial in the
    /// stack chapter uses the same value.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50603,
        Title: "Caller-saved registers",
        Description: "Learn which registers may be clobbered across calls so you can preserve important values intentionally.",
        Category: LessonCategory.X86CallingConvention,
        Difficulty: 1,
        Prerequisites: [50602],
        Tags: ["x86", "calling-convention", "caller-saved", "tutorial"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 36,
        Shape: LessonShape.ClassMembers);
}
