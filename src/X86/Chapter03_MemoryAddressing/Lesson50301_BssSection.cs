
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter03_MemoryAddressing;

/// <summary>
/// The canonical store-then-load sequence: an 8-byte slot is reserved,
/// the learner brings an immediate into a register, stores it to memory,
/// then reads the value back into <c>rbx</c>.
/// </summary>
public sealed class Lesson50301_BssSection : X86LessonStrategyBase
{
    // An 8-byte slot per dialect; the learner seeds it with a
    // <c>mov [slot], reg</c> before the load-back.
    private const string GnuBssDecls =
        "slot:    .quad 0\n";
    /// <summary>
    /// Fasm declares the slot as an initialised dq 0 passed through FasmStarterWithData, while GNU
    /// and NASM go through their bss helpers. Each gives one 8-byte slot.
    /// </summary>
    private const string FasmDataDecls =
        "slot dq 0\n";
    /// <summary>
    /// resq 1 reserves one qword, 8 bytes, matching the size of the other dialects' declarations.
    /// </summary>
    private const string NasmBssDecls =
        "slot: resq 1\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50301,
        Title: "The bss section",
        Description: "Practice the full memory cycle: reserve space, write a value, then read it back reliably.",
        Category: LessonCategory.X86MemoryAddressing,
        Difficulty: 2,
        Prerequisites: [50300],
        Tags: ["x86", "memory", "bss"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 19,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The 8-byte size quoted here must match every dialect's declaration.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Memory is bidirectional: you can treat the same location as a write target and later as a read source.",
        "The scaffold has reserved an 8-byte slot named `slot`. Store the number `99` into it, then load it back into `rbx`.",
        "After your code, `rbx` should hold `99`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Store and load use the same `mov` opcode; what changes is whether memory appears on the left or right side.",
        "Use a temporary register to hold the literal before writing into `slot`, then read from `slot` into `rbx`.",
        "Skeleton: seed temp -> `mov [slot], <temp>` -> `mov rbx, [slot]`."
    ];

    /// <summary>
    /// Only rbx is asserted, so 99 must actually round-trip through the slot into rbx; the slot's
    /// own contents are not checked.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 99)),
        GnuStarter: GnuStarterWithBss(GnuBssDecls),
        FasmStarter: FasmStarterWithData(FasmDataDecls),
        NasmStarter: NasmStarterWithBss(NasmBssDecls),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(
            sections: [".bss", "resq", "rq"]),
        References: [new(50300, "Declaring data and loading from memory")]);
}
