/*
 * Defines a tutorial lesson that overrides BuildTutorial rather than supplying instructions, hints
 * or a plan. It returns four text panels explaining how a negative rax after a syscall encodes an
 * error. The panels come back in the listed order as Heading and Body pairs. The metadata lists
 * lesson 50702, the read-from-stdin challenge, and sets LessonKind.Tutorial.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter07_Syscalls;

public sealed class Lesson50703_NegativeRaxIsErrno : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        50703,
        "Negative rax is errno",
        "Understand syscall error signaling so unexpected negative returns are easy to diagnose and reason about.",
        LessonCategory.X86Syscalls,
        1,
        [50702],
        ["x86", "syscall", "errno", "tutorial"],
        4,
        [],
        Kind: LessonKind.Tutorial,
        LessonGradingRuntime.BlinkX86,
        41);

    /// <summary>
    /// Each long Body is split across literals joined with +. A missing trailing space at any seam
    /// would run two words together in the resulting text, so keep the spaces when editing.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
    [
        new(
            Heading: "Two return paths in one register",
            Body:
            "Linux syscalls reuse `rax` for both success values and error codes. On success, `rax` holds the result (bytes written, " +
            "file descriptor opened, ...). On failure, `rax` holds the negation of an error code from `errno.h` — `EBADF` is 9, so " +
            "a failed write to a bad fd returns `-9` in `rax`."),
        new(
            Heading: "The boundary",
            Body:
            "If `rax >= -4095` and `rax < 0`, treat it as an error code. The kernel guarantees no successful syscall returns a " +
            "value in that range (4095 is the maximum number of errno values). Higher (less negative) than -4095 means a real " +
            "-value, which only happens for syscalls that genuinely return negative values (very rare; pretend it doesn't happen)."),
        new(
            Heading: "Common errno values",
            Body:
            "**EBADF (9)** — bad file descriptor. **EINTR (4)** — syscall interrupted by a signal. **EAGAIN (11)** — non-blocking " +
            "I/O would have blocked. **EIO (5)** — generic I/O error. C wrappers in libc translate these into the global `errno` " +
            "variable and return `-1` from the syscall wrapper. In raw assembly there's no `errno`; you read `rax` directly."),
        new(
            Heading: "Practical advice for these lessons",
            Body:
            "We're not asking you to handle errno in graded lessons — just be aware of the convention. If your `write` returns " +
            "a small negative number in `rax`, that's the kernel telling you what went wrong."),
    ];
}
