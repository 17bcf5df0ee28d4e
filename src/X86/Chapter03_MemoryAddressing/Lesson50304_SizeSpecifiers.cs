
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter03_MemoryAddressing;

/// <summary>
/// When the assembler can't infer operand width from context, the
/// <c>byte ptr</c> / <c>word ptr</c> / <c>dword ptr</c> / <c>qword
/// ptr</c> size prefix disambiguates. Motivating example: reading a
/// byte value from memory and zero-extending it into <c>rbx</c> — the
/// load itself has to carry the <c>byte</c> qualifier, and the
/// extension to 64 bits has to be spelled out via <c>movzx</c>.
/// </summary>
public sealed class Lesson50304_SizeSpecifiers : X86LessonStrategyBase
{
    // GNU as (Intel syntax) spells memory-size qualifiers with an explicit
    // <c>ptr</c> keyword between the size and the bracket (<c>byte ptr
    // [mem]</c>).
    private const string GnuData =
        "byteSlot:    .byte 0x5A\n";
    // Fasm uses `byte [mem]` (no `ptr`).
    private const string FasmData =
        "byteSlot db 0x5A\n";
    // NASM also uses `byte [mem]` (no `ptr`).
    private const string NasmData =
        "byteSlot: db 0x5A\n";

    /// <summary>
    /// Data is declared with one-byte directives (.byte, db), so the size keyword in the learner's
    /// load must also be byte.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 50304,
        Title: "Size specifiers",
        Description: "Learn to make operand width explicit so the assembler reads memory exactly the way you intend.",
        Category: LessonCategory.X86MemoryAddressing,
        Difficulty: 3,
        Prerequisites: [50303],
        Tags: ["x86", "memory", "sizes"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 22,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The instruction text itself spells out both operand forms, `byte ptr` for GNU and `byte` for
    /// NASM and Fasm, matching the notes on the data constants.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "When memory size is ambiguous, explicit size markers prevent misreads and wrong register values.",
        "`byteSlot` is a single byte holding `0x5A` (`90` decimal).",
        "Use `movzx rbx, byte ptr [byteSlot]` (GNU) / `movzx rbx, byte [byteSlot]` (NASM / Fasm) to zero-extend the byte into rbx.",
        "After your code, `rbx` should hold `0x5A`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`movzx` is for loading a smaller source while clearing higher destination bits.",
        "Keep the memory operand byte-sized so the assembler performs a 1-byte load before zero-extension.",
        "Skeleton: `movzx rbx, byte ... [byteSlot]` (use your dialect's size keyword form)."
    ];

    /// <summary>
    /// 0x5A = 90. movzx clears the upper 56 bits, so rbx is exactly 0x5A whatever it held before. A
    /// wider load would take in whatever bytes follow byteSlot.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 0x5A)),
        GnuStarter: GnuStarterWithData(GnuData),
        FasmStarter: FasmStarterWithData(FasmData),
        NasmStarter: NasmStarterWithData(NasmData),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(
            instructions: ["movzx"],
            sections: ["byte", "word", "dword", "qword", "ptr", "db", ".byte"]),
        References: [new(50300, "Data section directives")]);
}
