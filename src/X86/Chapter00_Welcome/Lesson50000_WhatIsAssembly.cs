using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter00_Welcome
{
    /// <summary>
    /// Tier 0 (Welcome) · step 1 — what is assembly, and why x86-64?
    ///
    /// Why this exists at all: the student arrives believing assembly is historical or
    /// inaccessible. Naming the ISA family, CPU contract, and the two core teaching units
    /// (instructions and syscalls) is the lowest-friction path to viewing the rest of the
    /// track as "the actual machine I care about" rather than museum pieces.
    /// </summary>
    public sealed class Lesson50000_WhatIsAssembly : X86LessonStrategyBase
    {
        /// <summary>
        /// This lesson is the root of the chain: it has no prerequisites, so it is the only lesson
        /// with empty Prerequisites.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50000,
            Title: "What is assembly?",
            Description: "Start your assembly journey by seeing what assembly is and why understanding the machine model makes every higher-level language less mysterious.",
            Category: LessonCategory.X86Welcome,
            Difficulty: 1,
            Prerequisites: Array.Empty<int>(),
            Tags: new[] { "x86", "tutorial", "welcome" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.BlinkX86,
            1,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// The panel bodies are markdown-style text. Backticks and ** markers are part of the
        /// content, so keep them balanced when editing.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                Heading: "Why assembly?",
                Body: "Assembly is the lowest-level language most programmers ever read or write directly. Every other language — C, Rust, JavaScript, Python — eventually turns into the same kind of instructions you'll see here. You are getting close to the machine, one instruction at a time: registers become named storage slots, syscalls become requests to the operating system, and compilers feel less mysterious."),
            new TutorialPanel(
                Heading: "Instructions vs syscalls",
                Body: "An **instruction** is a single operation the CPU executes directly — `mov rax, 42` writes the number 42 into the `rax` register. A **syscall** is a request to the operating system kernel — \"please write these bytes to stdout\" or \"please exit with code 0\". Both look like one line of code, but a syscall briefly hands control to the kernel to do work your program cannot do alone."),
            new TutorialPanel(
                Heading: "x86-64",
                Body: "x86-64 is the 64-bit version of the family of processors Intel and AMD have been shipping since the 1970s. It's what almost every desktop, laptop, and server runs (Apple Silicon is the notable exception). We'll write programs that target Linux x86-64 — the same ABI most cloud servers use."),
            new TutorialPanel(
                Heading: "Next",
                Body: "Click **Continue** to take a brief tour of the x86-64 model."),
        };
    }

    /// <summary>
    /// Tier 0 (Welcome) · step 2 — registers, memory, stack, flags. Four concept groups,
    /// one panel each; no code gets run. The payoff panel before the student picks a dialect.
    ///
    /// Why this exists as its own tutorial: the student needs a memory-bank vocabulary so
    /// the first challenge (Lesson50100) doesn't feel like magic. Naming the four groups and
    /// how <c>rsp</c> relates to the stack sets up Chapter 3 without spelling out PUSH/POP.
    /// </summary>
    public sealed class Lesson50001_X8664Briefly : X86LessonStrategyBase
    {
        /// <summary>
        /// The register list in the first panel names the sixteen general-purpose registers that
        /// later lessons select from.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50001,
            Title: "x86-64 in one minute",
            Description: "Build a simple mental map of registers, memory, and flags so every later x86 lesson has clear landmarks.",
            Category: LessonCategory.X86Welcome,
            Difficulty: 1,
            Prerequisites: new[] { 50000 },
            Tags: new[] { "x86", "tutorial", "model" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.BlinkX86,
            2,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// The Sub-registers panel promises the 32-bit zeroing quirk that Lesson50102 grades. Keep
        /// the two consistent.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                Heading: "Registers",
                Body: "An x86-64 CPU has sixteen 64-bit general-purpose registers: `rax`, `rbx`, `rcx`, `rdx`, `rsi`, `rdi`, `rbp`, `rsp`, and `r8` through `r15`. Think of them as sixteen named slots that hold one 64-bit value each. Almost every instruction reads from or writes to these slots, so register names will become your main landmarks."),
            new TutorialPanel(
                Heading: "Sub-registers",
                Body: "Each 64-bit register has narrower views into the same storage. `rax` is the whole 64 bits; `eax` is the low 32 bits; `ax` is the low 16; `al` is the low 8; `ah` is bits 8-15. Writing to a 32-bit sub-register on x86-64 zeroes the upper 32 bits — a quirk we'll meet head-on in Tier 1."),
            new TutorialPanel(
                Heading: "Memory and the stack",
                Body: "Beyond registers, the CPU can read and write **memory** at any 64-bit address. A special register, `rsp`, points at the top of the **stack** — a region of memory used for function calls and temporary storage. For now, treat memory as a huge numbered shelf of bytes; Tier 3 teaches you how to place and fetch values there."),
            new TutorialPanel(
                Heading: "Flags",
                Body: "After an instruction like `add` or `cmp`, the CPU updates a hidden register called **RFLAGS** with bits that describe the result: was it zero (ZF)? did it overflow (OF, CF)? was it negative (SF)? Conditional jumps (`je`, `jl`, ...) read those bits to decide where to go next. We'll meet flags in Tier 2 and use them everywhere in Tier 4."),
        };
    }

    /// <summary>
    /// Tier 0 (Welcome) · step 3 — pick your dialect (GNU as, Fasm, or NASM).
    ///
    /// Why this is a tutorial and not a challenge: the student has nothing to <i>do</i> yet
    /// other than internalize that "x86 dialects exist" and "the platform accepts more than
    /// one." There is no single instruction we could put in front of the student that teaches
    /// more about dialects than naming the three and pointing at the picker — so this tab
    /// stays read-only.
    ///
    /// Why the per-dialect examples show the same program: the student should not have to
    /// hunt for the "right" sample. One minimal exit program per dialect, same exit code,
    /// same register values — only the syntax differs. That visual discipline teaches
    /// "dialect = how the source is written," full stop.
    /// </summary>
    public sealed class Lesson50002_DialectPicker : X86LessonStrategyBase
    {
        /// <summary>
        /// Tutorial only: the dialect is picked in the UI. This lesson only explains the dialects
        /// and grades nothing.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50002,
            Title: "Picking a dialect: GNU as, Fasm, NASM",
            Description: "Pick the dialect you want to practice so syntax differences never distract from core x86 concepts.",
            Category: LessonCategory.X86Welcome,
            Difficulty: 1,
            Prerequisites: new[] { 50001 },
            Tags: new[] { "x86", "tutorial", "dialect" },
            EstimatedMinutes: 5,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.BlinkX86,
            3,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// All three code blocks do the same thing: rax = 60 and rdi = 0, then syscall. Keep them
        /// in step so only the syntax differs between dialects.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                Heading: "Why three dialects?",
                Body: "x86-64 has *one* instruction set but *many* assembler dialects that disagree on syntax. SyleZa ships three of the most common: **GNU as**, **Fasm**, and **NASM**. They can produce equivalent machine code; they just look different on the page. Most lessons accept all three — you pick the dialect you want to learn (or switch between them)."),
            new TutorialPanel(
                Heading: "GNU as (Intel syntax)",
                Body: "GNU as is the assembler that ships with binutils. It speaks two syntaxes; we use **Intel syntax** via the `.intel_syntax noprefix` directive so destination is on the left (`mov rax, 42`). Section directives are `.section`, the entry point is exposed via `.global _start`.",
                Code: ".intel_syntax noprefix\n.global _start\n.section .text\n_start:\n    mov rax, 60\n    mov rdi, 0\n    syscall\n",
                CodeLanguage: "asm"),
            new TutorialPanel(
                Heading: "Fasm",
                Body: "Fasm (the **f**lat **as**se**m**bler) is a single self-contained binary — it's its own linker. Programs start with a `format` directive that names the output, then `entry` declares the entry point, then sections via `segment`.",
                Code: "format ELF64 executable 3\nentry _start\nsegment readable executable\n_start:\n    mov rax, 60\n    mov rdi, 0\n    syscall\n",
                CodeLanguage: "asm"),
            new TutorialPanel(
                Heading: "NASM",
                Body: "NASM (the **N**etwide **As**se**m**bler) is the third major dialect. Sections via `section`, global symbols via `global`. Like GNU it's linked downstream by `ld`, but the source-level syntax is direct and popular in tutorials.",
                Code: "global _start\nsection .text\n_start:\n    mov rax, 60\n    mov rdi, 0\n    syscall\n",
                CodeLanguage: "asm"),
            new TutorialPanel(
                Heading: "Pick one (or all three)",
                Body: "In lesson mode there's a **dialect** picker above the editor. Switch dialects any time — the lesson swaps to the matching starter scaffold and your progress is recorded against whichever dialect you submit with. Tier 9 lessons are dialect-specific; everywhere else the choice is yours."),
        };
    }
}
