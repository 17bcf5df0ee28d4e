
/*
 * Defines an indexed-addressing challenge over a three-element qword array. Per-dialect
 * declarations place arr in the data section, and per-dialect prelude code sets rsi to arr's
 * address and rcx to 2. The learner adds one scaled load, and the plan asserts its result in rbx.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter03_MemoryAddressing;

/// <summary>
/// <c>[base + index * scale]</c> is the addressing mode that powers
/// every array, stack walk, and heap slot lookup. The scaffold loads
/// the base pointer into <c>rsi</c> and the index into <c>rcx</c>; the
/// learner reads <c>arr[rcx]</c> into <c>rbx</c> using the
/// qword-element-size scale of 8.
/// </summary>
public sealed class Lesson50303_IndexedAddressing : X86LessonStrategyBase
{
    /// <summary>
    /// Each element is 8 bytes wide, which is why the expected scale is 8. All three declarations
    /// must keep the same values in the same order so that every dialect asserts the same element.
    /// </summary>
    private const string GnuData =
        "arr:    .quad 10, 20, 30\n";
    private const string FasmData =
        "arr dq 10, 20, 30\n";
    private const string NasmData =
        "arr: dq 10, 20, 30\n";

    // NASM's RIP-relative operand needs an explicit <c>rel</c> modifier.
    private const string GnuBody = "lea rsi, [arr]\nmov rcx, 2\n";
    private const string FasmBody = "lea rsi, [arr]\nmov rcx, 2\n";
    /// <summary>
    /// This prelude matches the other dialects apart from the RIP-relative operand; index 2 selects
    /// the third element.
    /// </summary>
    private const string NasmBody = "lea rsi, [rel arr]\nmov rcx, 2\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50303,
        Title: "Indexed addressing",
        Description: "Translate array indexing math into x86 addressing syntax using base, index, and element size.",
        Category: LessonCategory.X86MemoryAddressing,
        Difficulty: 3,
        Prerequisites: [50302],
        Tags: ["x86", "memory", "indexed"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 21,
        Shape: LessonShape.ClassMembers);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Indexed addressing is pointer arithmetic expressed directly in one memory operand.",
        "`arr` is an array of three 8-byte values: `10`, `20`, `30`. The scaffold has loaded the array's address into `rsi` and put `2` into `rcx`.",
        "Read element `rcx` of the array — that is, the value at `[rsi + rcx*8]` — into `rbx`.",
        "After your code, `rbx` should hold `30`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "For qword arrays, index-to-byte-offset is `index * 8`, then added to the base pointer.",
        "Use one memory read whose address expression combines `rsi` base and scaled `rcx` index.",
        "Skeleton: `mov rbx, [rsi + rcx*8]`."
    ];

    /// <summary>
    /// Worked trace: rsi + rcx*8 = arr + 2*8 = arr + 16, the third qword, which holds 30. Changing
    /// the index in the preludes or the array contents requires updating the asserted 30.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 30)),
        GnuStarter: GnuStarterWithData(GnuData, "lea rsi, [arr]\nmov rcx, 2\n"),
        FasmStarter: FasmStarterWithData(FasmData, "lea rsi, [arr]\nmov rcx, 2\n"),
        NasmStarter: NasmStarterWithData(NasmData, NasmBody),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(
            sections: ["rel"]),
        References: [new(50302, "lea and square-bracket addressing"), new(50104, "rsi register")]);
}
