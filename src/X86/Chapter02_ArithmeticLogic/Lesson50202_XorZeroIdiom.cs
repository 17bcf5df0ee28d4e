using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter02_ArithmeticLogic
{
    /// <summary>
    /// Tier 2 (Arithmetic & Logic) · step 2 — teach the classic xor-self zeroing idiom.
    ///
    /// Why this is interactive instead of a tutorial: xor-zeroing is one of those assembly
    /// idioms you keep meeting in optimized code — a compiler that wants register zero picks
    /// <c>xor reg, reg</c> over <c>mov reg, 0</c>.
    /// The student should have felt that distinction first, then harvest the name.
    ///
    /// Direction: <see cref="LessonShape.ClassMembers"/>. The scaffold preseeds
    /// <c>mov rbx, 0xDEADBEEF</c> before the student's body so the grader sees a deliberately
    /// polluted register state they must clear.
    /// </summary>
    public sealed class Lesson50202_XorZeroIdiom : X86LessonStrategyBase
    {
        /// <summary>
        /// Metadata ties this lesson into the chain. Prerequisites 50201 places it right after that
        /// step, and Kind Challenge with BlinkX86 means the work is graded by running the code, not
        /// just read.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50202,
            Title: "xor self for zero",
            Description: "Adopt a real-world assembly idiom: zeroing a register with the pattern you'll see in optimized code.",
            Category: LessonCategory.X86ArithmeticLogic,
            Difficulty: 1,
            Prerequisites: new[] { 50201 },
            Tags: new[] { "x86", "logic", "xor", "idiom" },
            EstimatedMinutes: 3,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            14,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// The trailing newline keeps the preseed on its own line, ahead of the student's body. The
        /// value must be nonzero, otherwise rbx would already be 0 and an empty submission would
        /// pass.
        /// </summary>
        const string PreseedBody = "mov rbx, 0xDEADBEEF\n";

        /// <summary>
        /// The instructions repeat the preseed literal. Keep this text in step with PreseedBody and
        /// with the expected value in BuildX86Plan.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Bitwise operations are also practical initialization tools, not just bit-twiddling tricks.",
            "The scaffold has already loaded `rbx` with `0xDEADBEEF`. Zero it out using a single `xor` instruction.",
            "After your one line, `rbx` should hold `0`."
        };

        /// <summary>
        /// Hints go from the idea to the exact skeleton. Each later hint gives more away, so keep
        /// that order.
        /// </summary>
        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "`xor` returns zero when both operands are identical bit-for-bit.",
            "Use the same register as both operands so every bit cancels itself out.",
            "Skeleton: `xor <reg>, <same-reg>`."
        };

        /// <summary>
        /// The grader only checks that rbx is 0 at the end. It cannot tell xor apart from "mov rbx,
        /// 0" or "sub rbx, rbx", so the single-xor rule is a teaching goal, not something the
        /// grader enforces.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", 0)),
            GnuStarter(PreseedBody),
            FasmStarter(PreseedBody),
            NasmStarter(PreseedBody),
            AllDialects,
            X86LessonIntroduced.Of(instructions: new[] { "xor" }),
            References: new[]
            {
                new X86LessonReference(50100, "mov with an immediate"),
            });
    }

    /// <summary>
    /// Tier 2 (Arithmetic & Logic) · step 3 — <c>and</c> / <c>or</c>. Let the student keep
    /// one nibble with a mask, then force two bits on.
    ///
    /// Teaching both ops in one lesson lets us compare the two directions (clear-only vs.
    /// set-only) instead of rediscovering them over separate steps.
    /// </summary>
    public sealed class Lesson50203_AndOr : X86LessonStrategyBase
    {
        /// <summary>
        /// Prerequisites 50202 keeps and/or after the xor lesson, whose own prerequisite is 50201.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50203,
            Title: "and / or: mask and set bits",
            Description: "Practice deliberate bit shaping by masking away bits, then forcing specific bits on.",
            Category: LessonCategory.X86ArithmeticLogic,
            Difficulty: 2,
            Prerequisites: new[] { 50202 },
            Tags: new[] { "x86", "logic", "and", "or", "bitmask" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            15,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// 0xFF gives a full low byte, so both steps do visible work. The and clears bits 4-7 (0xFF
        /// &amp; 0x0F = 0x0F), and the or then sets bits 5 and 7 (0x0F | 0xA0 = 0xAF).
        /// </summary>
        const string PreseedBody = "mov rbx, 0xFF\n";

        /// <summary>
        /// This text spells out the exact masks and the result 0xAF. Changing a mask here means
        /// changing PreseedBody and the expected value together.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "Think in two phases: first preserve only what you want, then enable any required feature bits.",
            "The scaffold loaded `rbx` with `0xFF` (all bits of the low byte set).",
            "Use `and rbx, 0x0F` to keep only the low nibble (bits 0-3).",
            "Then `or rbx, 0xA0` to set bits 5 and 7.",
            "After your two lines, `rbx` should hold `0xAF` (`0xA0 | 0x0F`)."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "`and` keeps only bits allowed by the mask; masked-off positions become zero.",
            "`or` sets any bit that is 1 in the mask while leaving other set bits intact.",
            "Skeleton: apply one `and` mask, then one `or` mask on `rbx`."
        };

        /// <summary>
        /// Order does matter in general. Here, though, doing the or first gives 0xFF | 0xA0 = 0xFF,
        /// then 0xFF &amp; 0x0F = 0x0F, and that fails. Applying and before or reaches 0xAF.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", 0xAF)),
            GnuStarter(PreseedBody),
            FasmStarter(PreseedBody),
            NasmStarter(PreseedBody),
            AllDialects,
            X86LessonIntroduced.Of(instructions: new[] { "and", "or" }),
            References: new[]
            {
                new X86LessonReference(50202, "xor for bitwise operations"),
            });
    }

    /// <summary>
    /// Tier 2 (Arithmetic & Logic) · step 4 — distinguish <c>not</c> from <c>neg</c>. Seed a
    /// register, apply each op in turn, check both end values, then move on to RFLAGS intro.
    ///
    /// Why <c>not</c> and <c>neg</c> are introduced together: they look alike, and the student
    /// who has <i>only</i> seen <c>xor</c> may mix them up. Seeing both end up in separate registers lets the
    /// student feel the difference (bitwise inversion vs. arithmetic negation) without any
    /// new reference docs — we link back to Lesson50202 for the pattern they already know.
    /// </summary>
    public sealed class Lesson50204_NotNeg : X86LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 50204,
            Title: "not and neg",
            Description: "Separate two similar-looking unary ops so signed math and raw bit inversion stay intuitive.",
            Category: LessonCategory.X86ArithmeticLogic,
            Difficulty: 2,
            Prerequisites: new[] { 50203 },
            Tags: new[] { "x86", "logic", "not", "neg" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.BlinkX86,
            16,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// No preseed here, so the student writes both seeds. The text fixes the seed value 5 that
        /// the expected values in BuildX86Plan are derived from.
        /// </summary>
        protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
        {
            "`not` and `neg` both transform one operand, but they represent different mental models (bits vs arithmetic).",
            "Put `5` into `rbx`. Then `not rbx`. After that, put `5` into `rcx` and `neg rcx`.",
            "After your code, `rbx` should hold `0xFFFFFFFFFFFFFFFA` (every bit of 5 flipped) and `rcx` should hold `-5` (which is `0xFFFFFFFFFFFFFFFB` in two's complement)."
        };

        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "`not` flips every bit position with no arithmetic intent; `neg` computes two's-complement `0 - value`.",
            "Handle each register independently: seed value, transform it, then repeat for the second register.",
            "Skeleton: `mov <reg>, 5` + unary op, then mirror the pattern for the other register."
        };

        /// <summary>
        /// Empty starters: the student's body does both moves itself, unlike the preseeded lessons
        /// above.
        /// </summary>
        protected override X86LessonPlan? BuildX86Plan(Random rng) => new(
            ExpectRegisters(("rbx", -6), ("rcx", -5)),
            GnuStarter(string.Empty),
            FasmStarter(string.Empty),
            NasmStarter(string.Empty),
            AllDialects,
            X86LessonIntroduced.Of(instructions: new[] { "not", "neg" }),
            References: new[]
            {
                new X86LessonReference(50202, "Bitwise xor as a primer"),
            });
    }

    /// <summary>
    /// Tier 2 (Arithmetic &amp; Logic) · step 5 — zero-cost tutorial that names the RFLAGS bits
    /// the student has already been affecting without naming. Names ZF, SF, CF, OF; distinguishes
    /// <c>signed</c> vs <c>unsigned</c>; points forward to Chapter 4.
    ///
    /// Why a tutorial at the end of Tier 2 rather than in Tier 1: Tier 1 students have no
    /// branch-testing yet and would not feel why a flag matters. By end of Tier 2, they have
    /// run enough arithmetic and logic that a re-organize into flag-vocabulary is
    /// maximally effective here.
    /// </summary>
    public sealed class Lesson50205_RFlagsIntro : X86LessonStrategyBase
    {
        /// <summary>
        /// Kind Tutorial: this lesson has panels only and defines no instructions, hints or X86
        /// plan.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 50205,
            Title: "RFLAGS in one minute",
            Description: "Meet the hidden status bits behind arithmetic so later branch instructions feel logical instead of magical.",
            Category: LessonCategory.X86ArithmeticLogic,
            Difficulty: 1,
            Prerequisites: new[] { 50204 },
            Tags: new[] { "x86", "rflags", "tutorial" },
            EstimatedMinutes: 4,
            Antipatterns: Array.Empty<string>(),
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.BlinkX86,
            17,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);

        /// <summary>
        /// The panels are shown in array order. The final "Next" panel names Chapters 3 and 4, so
        /// moving or renumbering chapters means updating that text.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
        {
            new TutorialPanel(
                Heading: "What is RFLAGS?",
                Body: "RFLAGS is a hidden 64-bit register the CPU updates as a side effect of most arithmetic and logic instructions. You don't usually write to it directly — instead, you read individual bits to ask questions like 'was the last result zero?' or 'did it overflow?'."),
            new TutorialPanel(
                Heading: "The four bits you'll meet",
                Body: "**ZF** (Zero Flag) — set to 1 when the result was zero.\n\n**SF** (Sign Flag) — set to 1 when the result's high bit was 1 (negative as a signed integer).\n\n**CF** (Carry Flag) — set to 1 when the result overflowed past the high bit (unsigned overflow).\n\n**OF** (Overflow Flag) — set to 1 when a signed-arithmetic operation overflowed."),
            new TutorialPanel(
                Heading: "Who sets them?",
                Body: "`add`, `sub`, `inc`, `dec`, `xor`, `and`, `or`, `neg`, and `cmp`/`test` all update RFLAGS. `mov` does NOT — moving a value never touches the flags. That's why `xor rax, rax` is used to zero a register: it also sets ZF=1, which can be useful immediately afterward."),
            new TutorialPanel(
                Heading: "Who reads them?",
                Body: "**Conditional jumps** — `je` jumps if ZF=1, `jne` jumps if ZF=0, `jl` looks at SF and OF together. You'll meet the full family in Chapter 4. For now, just remember that arithmetic leaves a trail of flag bits, and conditional code reads that trail."),
            new TutorialPanel(
                Heading: "Next",
                Body: "Chapter 3 (Memory & Addressing) is next. Then Chapter 4 puts RFLAGS to work."),
        };
    }
}
