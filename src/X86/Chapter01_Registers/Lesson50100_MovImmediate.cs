using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter01_Registers
{
    /// <summary>
    /// Tier 1 (Registers) · step 1 — place an immediate value into rbx. Sets up the grading
    /// pattern for every register-state lesson that follows: a short body the student types,
    /// an exit supplied by the scaffold, and a grader that compares the named registers
    /// after the run and only declares success on an exact match.
    ///
    /// Why <c>rbx</c> instead of <c>rax</c>: the scaffold uses <c>rax</c> and <c>rdi</c> for
    /// the exit syscall, so they are overwritten right before the grader looks.
    /// </summary>
    public sealed class Lesson50100_MovImmediate : X86LessonStrategyBase
    {
        /// <summary>
        /// DependsOn 50005 makes this the first graded lesson after the Welcome chapter. Every
        /// later register lesson chains back to it through DependsOn.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50100,
            Title: "Move an immediate into rbx",
            Description: "Take your first graded step by placing a known value in rbx so you can see how register-state grading works.",
            Category: LessonCategory.X86Registers,
            Difficulty: 1,
            Prerequisites: new[] { 50005 },
            Tags: new[] { "x86", "registers", "mov" },
            EstimatedMinutes: 3,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            7,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// The third line restates why rax is avoided. It must agree with the scaffold's exit
        /// sequence, which overwrites rax and rdi.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Registers are your fastest scratch space in x86-64, and `mov` is how you place values exactly where you want them.",
            "Write a single instruction that puts the number `42` into the `rbx` register.",
            "Why not `rax`? In Tier 1-6 the scaffold uses `rax` and `rdi` for the exit syscall, so they're overwritten right before the grader looks. `rbx` is yours."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "`mov` follows destination-first ordering: move a source value into a named destination register.",
            "For this lesson, your destination is `rbx` and your source is an immediate literal value.",
            "Skeleton: `mov <destination>, <immediate>`."
        };

        /// <summary>
        /// An exact match on rbx = 42 is the whole grade. The empty starters mean nothing is
        /// preseeded.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", 42)),
            GnuStarter(""),
            FasmStarter(""),
            NasmStarter(""),
            AllDialects,
            X86LessonIntroduced.Of(registers: new[] { "rbx" }),
            References: new[]
            {
                new X86LessonReference(50004, "Why rax and rdi are reserved"),
                new X86LessonReference(50005, "How register-state grading works"),
            });
    }

    /// <summary>
    /// Tier 1 (Registers) · step 2 — copy a value between two general-purpose registers.
    /// One two-instruction drill: seed <c>rbx</c> with an immediate, then move it
    /// wholesale into <c>rcx</c>. Checks whether the student knows the destination-first
    /// ordering extends to register-to-register copies, which is the first thing they'll
    /// want to do in real code.
    /// </summary>
    public sealed class Lesson50101_MovBetweenRegisters : X86LessonStrategyBase
    {
        /// <summary>
        /// Follows 50100 so the immediate form of mov is already known before the
        /// register-to-register form.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50101,
            Title: "Copy between registers",
            Description: "Practice data flow between registers so you can stage a value once and reuse it safely.",
            Category: LessonCategory.X86Registers,
            Difficulty: 1,
            Prerequisites: new[] { 50100 },
            Tags: new[] { "x86", "registers", "mov" },
            EstimatedMinutes: 3,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            8,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "A common assembly pattern is 'seed one register, then copy it where needed' instead of repeating literals.",
            "Put `17` into `rbx`, then copy `rbx`'s value into `rcx`.",
            "After your two instructions, both registers should hold `17`."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "`mov` works register-to-register just like immediate-to-register; the source can be another register.",
            "Use two `mov` instructions: first literal-to-`rbx`, then `rbx`-to-`rcx`.",
            "Skeleton: `mov rbx, <value>` then `mov rcx, rbx`."
        };

        /// <summary>
        /// Both registers must hold 17. If only rcx were checked, "mov rcx, 17" would pass without
        /// ever copying from rbx.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", 17), ("rcx", 17)),
            GnuStarter(""),
            FasmStarter(""),
            NasmStarter(""),
            AllDialects,
            X86LessonIntroduced.Of(registers: new[] { "rcx" }),
            References: new[]
            {
                new X86LessonReference(50100, "mov with an immediate"),
            });
    }

    /// <summary>
    /// Tier 1 (Registers) · step 3 — the sub-register quirk. x86-64 zeroes the
    /// upper dword on any write to a 32-bit register view (<c>ebx</c>, <c>eax</c>, …),
    /// which is the opposite of what happens for <c>bl</c>/<c>ah</c>/<c>al</c> writes.
    ///
    /// Why preseed <c>rbx</c> with <c>0xFFFFFFFFFFFFFFFF</c> before the body: without the
    /// preseed the upper dword would already be zero, so a narrower write would pass just
    /// as well. With it, a write that does not clear the upper dword leaves it all
    /// ones and the check fails.
    /// </summary>
    public sealed class Lesson50102_SubRegisters : X86LessonStrategyBase
    {
        /// <summary>
        /// The three dialect bodies are identical today. They are kept as separate constants, so a
        /// change for one dialect must be checked against the others.
        /// </summary>
        const string GnuBody = "mov rbx, 0xFFFFFFFFFFFFFFFF\n";
        const string FasmBody = "mov rbx, 0xFFFFFFFFFFFFFFFF\n";
        const string NasmBody = "mov rbx, 0xFFFFFFFFFFFFFFFF\n";

        public override LessonMetadata Metadata { get; } = new(
            Id: 50102,
            Title: "Sub-registers: ebx zero-extends into rbx",
            Description: "Meet a core x86-64 quirk early: writing a 32-bit sub-register reshapes the full 64-bit register.",
            Category: LessonCategory.X86Registers,
            Difficulty: 2,
            Prerequisites: new[] { 50101 },
            Tags: new[] { "x86", "registers", "sub-registers", "zero-extend" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            9,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Sub-register writes are not all equivalent: 32-bit writes zero-extend, while 8/16-bit writes preserve upper bits.",
            "The scaffold has been pre-filled with `mov rbx, 0xFFFFFFFFFFFFFFFF` — every bit in rbx is now 1.",
            "Now write a `mov` that puts `0x12345678` into `ebx` (the low 32 bits of rbx).",
            "After your single instruction, `rbx` should be `0x0000_0000_1234_5678` — the upper 32 bits are zeroed automatically."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "`ebx` is the low 32-bit view of `rbx`, and a write to `ebx` clears `rbx`'s upper 32 bits on x86-64.",
            "You only need one `mov` targeting the 32-bit sub-register (not `rbx`).",
            "Skeleton: `mov ebx, <32-bit-hex>`."
        };

        /// <summary>
        /// The expected value is 0x0000000012345678. It only differs from a narrower write because
        /// the preseed set the upper dword to all ones. A 16-bit write would leave
        /// 0xFFFFFFFFFFFF5678 and fail.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", 0x12345678L)),
            GnuStarter(GnuBody),
            FasmStarter(FasmBody),
            NasmStarter(NasmBody),
            AllDialects,
            X86LessonIntroduced.Of(registers: new[] { "ebx" }),
            References: new[]
            {
                new X86LessonReference(50001, "x86-64 sub-register overview"),
                new X86LessonReference(50100, "mov with an immediate"),
            });
    }

    /// <summary>
    /// Tier 1 (Registers) · step 4 — the low-8 and low-16 views of <c>rbx</c>. Unlike 32-bit
    /// writes, these <strong>preserve</strong> the upper bits; they update only the chosen
    /// slice. One lesson covers the three lanes together because they share the exact same
    /// storage semantics.
    /// </summary>
    public sealed class Lesson50103_BlBhBxRbx : X86LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 50103,
            Title: "bl, bh, bx: writing partial registers",
            Description: "Contrast partial-byte writes with zero-extension by changing just one byte while preserving the rest.",
            Category: LessonCategory.X86Registers,
            Difficulty: 2,
            Prerequisites: new[] { 50102 },
            Tags: new[] { "x86", "registers", "sub-registers", "partial-write" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            10,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// The seed's low byte is 0x00, so the bl write is what turns it into 0xFF. The upper seven
        /// bytes prove the other lanes were preserved.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "This lesson shows the opposite of `ebx` behavior: byte writes touch only the addressed byte lane.",
            "First put `0x1122334455667700` into `rbx`.",
            "Then write a second `mov` that changes only the low byte of `rbx` to `0xFF`.",
            "After your code runs, `rbx` should hold `0x11223344556677FF`."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "Unlike 32-bit writes, 8-bit and 16-bit writes do **not** clear upper bits; they update only their slice.",
            "`bl` is the low byte of `rbx`, so it is the lane you want for this update.",
            "Skeleton: seed `rbx` once, then write the final byte via `bl`."
        };

        /// <summary>
        /// 0x11223344556677FF is the seed with only the low byte replaced. Writing all of rbx with
        /// this value in one mov also passes, since only the end state is checked.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", 0x11223344556677FFL)),
            GnuStarter(string.Empty),
            FasmStarter(string.Empty),
            NasmStarter(string.Empty),
            AllDialects,
            X86LessonIntroduced.Of(registers: new[] { "bl", "bh", "bx" }),
            References: new[]
            {
                new X86LessonReference(50102, "Why ebx-writes are different"),
            });
    }

    /// <summary>
    /// Tier 1 (Registers) · step 5 — a quick tour of the remaining general-purpose registers.
    /// Filters the student by writing four different registers (<c>rdx</c>, <c>rsi</c>,
    /// <c>r8</c>, <c>r15</c>) in one body, then a single state vector must match all four.
    ///
    /// Why bundled as a tour rather than separate drills: by this point the student
    /// knows <c>mov imm</c> and <c>mov reg</c>, and the risk is not their syntax but the
    /// names. Spending a lesson slot per register as separate
    /// drills is bureaucratic; bundling them keeps the lesson map lean without losing the
    /// single-down-edge pedagogy.
    /// </summary>
    public sealed class Lesson50104_TheSixteenGPRegs : X86LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 50104,
            Title: "Touring the remaining registers",
            Description: "Expand your register fluency beyond the usual names so later lessons feel natural and less cramped.",
            Category: LessonCategory.X86Registers,
            Difficulty: 2,
            Prerequisites: new[] { 50103 },
            Tags: new[] { "x86", "registers", "tour" },
            EstimatedMinutes: 5,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            11,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "x86-64 gives you plenty of general-purpose registers; this drill builds confidence using the extended set.",
            "Put `1` into `rdx`, `2` into `rsi`, `8` into `r8`, and `15` into `r15`.",
            "The grader will check all four values after your code runs."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "Nothing new syntactically here: each destination gets its own `mov` with the expected literal.",
            "`r8` through `r15` use the same instruction forms as `rbx` or `rcx`; only the names differ.",
            "Skeleton: four independent `mov <reg>, <value>` lines."
        };

        /// <summary>
        /// All four registers must match at once. A single wrong value fails the whole lesson.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rdx", 1), ("rsi", 2), ("r8", 8), ("r15", 15)),
            GnuStarter(string.Empty),
            FasmStarter(string.Empty),
            NasmStarter(string.Empty),
            AllDialects,
            X86LessonIntroduced.Of(registers: new[]
            {
                "rdx", "rsi", "rbp",
                "r8", "r9", "r10", "r11", "r12", "r13", "r14", "r15"
            }),
            References: new[]
            {
                new X86LessonReference(50001, "Register overview"),
                new X86LessonReference(50100, "mov with an immediate"),
            });
    }
}
