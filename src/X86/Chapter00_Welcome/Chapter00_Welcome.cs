/*
 * Defines three x86 tutorial lessons: a first hello-world run, the shared Challenge scaffold, and
 * how grading reads results. Each lesson supplies `Metadata` and a `BuildTutorial` that returns a
 * fixed list of panels and ignores `rng`. `Prerequisites` chains 50003 to 50002, 50004 to 50003
 * and 50005 to 50004, matching the `LessonNumber` values 4, 5 and 6. Only the scaffold lesson
 * overrides `TutorialIntroduced`. Panel text refers to the scaffold's exit sequence and its
 * reserved registers, so it must stay in step with the scaffold snippets if either one changes.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter00_Welcome;

/// <summary>
/// Shows one program, a print followed by an exit, in three assembler dialects so each can be
/// loaded and run as written.
/// </summary>
public sealed class Lesson50003_FirstCompileAndRun : X86LessonStrategyBase
{
    /// <summary>
    /// Calls Linux x86-64 syscall 1 (write) to stdout and then syscall 60 (exit) with code 0. The
    /// length 13 is the 12 characters of "hello, world" plus the newline. The C# `\\n` places a
    /// `\n` escape in the assembly source, and `.ascii` turns it into the newline byte. If the
    /// message changes, the length must change in all three programs.
    /// </summary>
    private const string GnuHello =
        ".intel_syntax noprefix\n" +
        ".global _start\n" +
        ".section .data\n" +
        "msg:    .ascii \"hello, world\\n\"\n" +
        ".section .text\n" +
        "_start:\n" +
        "    mov rax, 1          # syscall number for write\n" +
        "    mov rdi, 1          # fd = stdout\n" +
        "    lea rsi, [rip+msg]  # buffer\n" +
        "    mov rdx, 13         # length\n" +
        "    syscall\n" +
        "    mov rax, 60         # syscall number for exit\n" +
        "    mov rdi, 0          # exit code\n" +
        "    syscall\n";

    /// <summary>
    /// Fasm emits the ELF executable directly. The message sits in a separate writeable segment
    /// after the code, and the newline is written as byte 10.
    /// </summary>
    private const string FasmHello =
        "format ELF64 executable 3\n" +
        "entry _start\n" +
        "segment readable executable\n" +
        "_start:\n" +
        "    mov rax, 1          ; syscall number for write\n" +
        "    mov rdi, 1          ; fd = stdout\n" +
        "    lea rsi, [msg]      ; buffer\n" +
        "    mov rdx, 13         ; length\n" +
        "    syscall\n" +
        "    mov rax, 60         ; syscall number for exit\n" +
        "    mov rdi, 0          ; exit code\n" +
        "    syscall\n" +
        "segment readable writeable\n" +
        "msg db \"hello, world\", 10\n";

    /// <summary>
    /// `[rel msg]` gives the RIP-relative address, which matches `[rip+msg]` in the GNU version.
    /// </summary>
    private const string NasmHello =
        "global _start\n" +
        "section .data\n" +
        "msg: db \"hello, world\", 10\n" +
        "section .text\n" +
        "_start:\n" +
        "    mov rax, 1          ; syscall number for write\n" +
        "    mov rdi, 1          ; fd = stdout\n" +
        "    lea rsi, [rel msg]  ; buffer\n" +
        "    mov rdx, 13         ; length\n" +
        "    syscall\n" +
        "    mov rax, 60         ; syscall number for exit\n" +
        "    mov rdi, 0          ; exit code\n" +
        "    syscall\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50003,
        Title: "Your first program",
        Description: "Run a complete first program end-to-end so you can connect source text, syscalls, and terminal output.",
        Category: LessonCategory.X86Welcome,
        Difficulty: 1,
        Prerequisites: [50002],
        Tags: ["x86", "tutorial", "hello-world"],
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 4);

    /// <summary>
    /// The first and last panels are text only and pass null for the last three arguments. Each
    /// dialect panel passes its program constant in both the third and the fifth position, with
    /// "asm" between them.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            "Click Try It",
            "Below each snippet is a **Try It** button. Click it to load that program into the editor, then press the toolbar's **Compile** and **Run** buttons. You'll see `hello, world` appear in the terminal panel. No code changes are required yet; this step is about seeing the full route from source code to running program.",
            null, null, null),
        new TutorialPanel("GNU as", "The GNU version. Uses `.section .data` for the string and `lea` to get its address.", GnuHello, "asm", GnuHello),
        new TutorialPanel("Fasm", "The Fasm version. Self-contained — no separate linker step.", FasmHello, "asm", FasmHello),
        new TutorialPanel("NASM", "The NASM version. Note `[rel msg]` — NASM defaults to absolute addressing, and `rel` makes it position-independent.", NasmHello, "asm", NasmHello),
        new TutorialPanel("What just happened", "Each program made **two syscalls**: first `write(1, msg, 13)` to print, then `exit(0)` to stop. You do not need to master syscall mechanics yet; Tier 7 covers them in depth. For Tiers 1-6 the scaffold will pre-fill the exit sequence for you so you can focus on the actual lesson.",
            null, null, null),
    };
}

/// <summary>
/// Explains the scaffold that Challenge lessons open with: entry point, a marker for the learner's
/// code, and a pre-filled exit sequence.
/// </summary>
public sealed class Lesson50004_StudentScaffold : X86LessonStrategyBase
{
    /// <summary>
    /// Lists the tokens this lesson counts as introduced: directive words from all three dialects,
    /// written in lowercase (for example "elf64" for `ELF64`), plus `mov`, `syscall`, `rax`, `rdi`
    /// and the exit syscall keyed as "exit-60".
    /// </summary>
    protected override X86LessonIntroduced? TutorialIntroduced => X86LessonIntroduced.Of(
        instructions: new[] { "mov", "syscall" },
        sections: new[]
        {
            ".intel_syntax", "noprefix", ".global", ".section", ".text",
            "format", "elf64", "executable", "entry", "segment",
            "readable", "global", "section", "_start",
        },
        registers: new[] { "rax", "rdi" },
        syscalls: new[] { "exit-60" });

    public override LessonMetadata Metadata { get; } = new(
        Id: 50004,
        Title: "The lesson scaffold",
        Description: "Understand the shared lesson scaffold so you know exactly where to focus and why the boilerplate exists.",
        Category: LessonCategory.X86Welcome,
        Difficulty: 1,
        Prerequisites: [50003],
        Tags: ["x86", "tutorial", "scaffold"],
        EstimatedMinutes: 5,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 5);

    /// <summary>
    /// Each scaffold snippet puts the marker line (`#` for GNU as, `;` for Fasm and NASM, matching
    /// each assembler's comment character) directly before `mov rax, 60`, `mov rdi, 0`, `syscall`.
    /// The snippets pass null as the fifth argument, unlike the runnable programs in the
    /// first-program lesson. The last three panels explain why `rax` and `rdi` are overwritten, so
    /// those texts rely on this exact exit sequence.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            "What you'll see in every Challenge",
            "From Tier 1 through Tier 6, every Challenge lesson opens with the **same scaffold** in the editor. The scaffold has three jobs: declare the entry point, mark where *your* code goes, and exit cleanly so the grader can read register state after the program stops. The lesson asks you to fill in the marker. Everything else is there so your small piece can run safely.",
            null, null, null),
        new TutorialPanel(
            "GNU as scaffold",
            "The `.intel_syntax noprefix` directive switches GNU as into the same syntax flavor as Fasm and NASM. `.global _start` exposes the entry point to the linker. `.section .text` says \"the following bytes are code\". `_start:` is the label the OS jumps to when it starts your program. After the marker, the four lines load `60` (the exit syscall number) into `rax`, `0` (the exit code) into `rdi`, and trigger the syscall.",
            ".intel_syntax noprefix\n.global _start\n.section .text\n_start:\n    # >>> your code goes here <<<\n    mov rax, 60\n    mov rdi, 0\n    syscall\n",
            "asm",
            null),
        new TutorialPanel(
            "Fasm scaffold",
            "Fasm's `format ELF64 executable 3` declares both the output format and the linker behaviour in one directive. `entry _start` sets the entry point. `segment readable executable` is Fasm's section directive for code. The body is identical to GNU.",
            "format ELF64 executable 3\nentry _start\nsegment readable executable\n_start:\n    ; >>> your code goes here <<<\n    mov rax, 60\n    mov rdi, 0\n    syscall\n",
            "asm",
            null),
        new TutorialPanel(
            "NASM scaffold",
            "NASM's `global _start` and `section .text` are the closest of the three to the textbook flavour. Body identical to the other two.",
            "global _start\nsection .text\n_start:\n    ; >>> your code goes here <<<\n    mov rax, 60\n    mov rdi, 0\n    syscall\n",
            "asm",
            null),
        new TutorialPanel(
            "Why the exit sequence is pre-filled",
            "The grader checks register values **after** your program exits. If your program doesn't exit, it runs forever and the grader times out. To keep Tier 1-6 lessons focused on the topic at hand, the scaffold writes the exit syscall for you. **In Tier 7 the scaffold goes away** — that's the lesson where you learn to write `exit` yourself.",
            null, null, null),
        new TutorialPanel(
            "rax and rdi are reserved",
            "The exit syscall needs `rax = 60` (the syscall number) and `rdi = 0` (the exit code), so the scaffold's last three lines overwrite both of those registers right before the program stops. **In Tier 1-6, never put your answer in `rax` or `rdi` — the grader won't see it.** Use `rbx`, `rcx`, `rdx`, `rsi`, `rbp`, or `r8`-`r15` for your computation. Tier 7's first lesson lifts this restriction (because then *you* write the exit sequence).",
            null, null, null),
        new TutorialPanel(
            "The marker comment",
            "The `; >>> your code goes here <<<` line (or `# >>> ... <<<` in GNU as) is just a hint — it's a comment to the assembler, not a directive. Delete it when you start typing. The cursor will land on this line automatically when each lesson opens.",
            null, null, null),
    };
}

/// <summary>
/// Explains what the grader compares: register values after exit, stdout bytes, the exit code, or
/// several of these as separate rows.
/// </summary>
public sealed class Lesson50005_HowGradingWorks : X86LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 50005,
        Title: "How grading works",
        Description: "See how grading reads your program results so failed checks become actionable feedback instead of guesswork.",
        Category: LessonCategory.X86Welcome,
        Difficulty: 1,
        Prerequisites: [50004],
        Tags: ["x86", "tutorial", "grading"],
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 6);

    /// <summary>
    /// All five panels are text only, with null for the code arguments. The register panel depends
    /// on the exit sequence shown in the scaffold lesson.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
    {
        new TutorialPanel(
            "Click Submit, get rows",
            "When you click **Submit**, the playground assembles your code with the dialect you picked, runs it through the Blink emulator, and waits for the program to exit. Then it compares the result to the lesson's expected outcome and shows you a list of green PASS rows and red FAIL rows. There's no penalty for failing — fix and resubmit as many times as you want.",
            null, null, null),
        new TutorialPanel(
            "Register state",
            "Tier 1-2 lessons mostly check **register values after exit**. The grader reads `rax`, `rbx`, or whichever register the lesson specifies, and compares it to the expected number. *This is why your program has to exit* — if it runs forever or crashes, the grader can't read the registers. The scaffold's exit sequence takes care of this for you in Tier 1-6.",
            null, null, null),
        new TutorialPanel(
            "Stdout",
            "Tier 7 and 8 lessons that use the `write` syscall check **what your program printed**. The grader compares the bytes you wrote to stdout against an expected string, byte-for-byte. Get the message right (including the trailing newline) and you pass.",
            null, null, null),
        new TutorialPanel(
            "Exit code",
            "Some lessons check **the exit code** — the value you put in `rdi` before `syscall` with `rax=60`. Tier 7's first Challenge is exactly this: \"exit with code 7\".",
            null, null, null),
        new TutorialPanel(
            "Combinations",
            "A lesson can ask for several things at once — e.g. \"print this message AND exit with 0\". You'll see one row per check in the test-results panel. All rows must be green to pass.",
            null, null, null),
    };
}
