
/*
 * Defines a read-only tutorial lesson on 16-byte stack alignment before call, built from five text
 * panels. It overrides BuildTutorial rather than any plan builder, so no starter code or assertion
 * is defined here. Metadata marks it as LessonKind.Tutorial with difficulty 1, and lesson 50600
 * lists it among its references.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter05_Stack;

public sealed class Lesson50503_AlignmentBeforeCall : X86LessonStrategyBase
{
    /// <summary>
    /// The panels are listed in teaching order: the rule, its reason, the 8-byte shift from call
    /// pushing the return address, the push-count parity rule, and a pointer to chapter 6. Example
    /// from the fourth panel: three pushes move rsp by 24 bytes, and 24 mod 16 is 8, so one extra
    /// push or sub rsp, 8 is needed before the call.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new(
            Heading: "The 16-byte rule",
            Body: "On Linux x86-64, the System V ABI says: **at the moment a `call` instruction executes, `rsp` must be a multiple of 16**. That sounds technical, but the consequence is simple — if you don't keep it aligned, certain library functions will crash or return garbage (anything that uses SSE instructions with aligned memory operands)."),
        new(
            Heading: "Why 16, and why right before `call`?",
            Body: "x86-64's SSE / AVX vector instructions are fastest (and sometimes only correct) when their memory operands are 16-byte aligned. The ABI fixes the stack alignment at function-entry as the easiest way to give callees a guarantee they can build on."),
        new(
            Heading: "What `call` itself does to the stack",
            Body: "`call` is essentially `push rip + jmp target` — it pushes the return address (8 bytes) onto the stack before transferring control. So **inside** the callee, `rsp` is now 8 bytes off a 16-byte boundary. The first thing most callees do is `push rbp`, which knocks it back into 16-byte alignment."),
        new(
            Heading: "The practical rule",
            Body: "Before *you* execute a `call`, make sure `rsp mod 16 == 0`. The simplest pattern: at the top of your `_start`, the OS hands you a 16-aligned stack. Every `push` shifts it by 8. So if you've pushed an even number of times, you're aligned; an odd number, you're 8 bytes off. Pad with one extra `push` (or `sub rsp, 8`) before the call if needed."),
        new(
            Heading: "Next",
            Body: "Chapter 6 introduces `call` and `ret`. The alignment rule is most of what you need to know about misaligned stacks.")
    ];

    public override LessonMetadata Metadata { get; } = new(
        Id: 50503,
        Title: "16-byte alignment before call",
        Description: "Understand stack alignment now so function calls stay stable when code interacts with real ABI expectations.",
        Category: LessonCategory.X86Stack,
        Difficulty: 1,
        Prerequisites: [50502],
        Tags: ["x86", "stack", "alignment", "tutorial"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 32,
        Shape: LessonShape.ClassMembers);
}
