
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter03_MemoryAddressing;

/// <summary>
/// First lesson that makes memory tangible: a pre-declared <c>myNum</c>
/// variable lives in <c>.data</c>, and the learner loads it into
/// <c>rbx</c> via its symbolic name. Introduces the mental switch every
/// x86 learner has to make: a symbolic name is an <i>address</i>;
/// <c>mov rbx, [myNum]</c> <i>dereferences</i> that address. No writes
/// to memory yet (that's 50301).
/// </summary>
public sealed class Lesson50300_DataSection : X86LessonStrategyBase
{
    // Dialect-specific static declarations placed in the <c>.data</c>
    // section of the starter. They aren't user-edited — the learner
    // simply references them by symbol name.
    private const string GnuData =
        "myNum:    .quad 0x2A\n";
    /// <summary>
    /// The same 64-bit value, 0x2A = 42, is declared in each dialect; only the directive spelling
    /// differs (.quad vs dq, with or without a label colon). All three must stay equal to the
    /// asserted 42.
    /// </summary>
    private const string FasmData =
        "myNum dq 0x2A\n";
    private const string NasmData =
        "myNum: dq 0x2A\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50300,
        Title: "The data section",
        Description: "Connect symbols to real memory by loading declared data from `.data` into a working register.",
        Category: LessonCategory.X86MemoryAddressing,
        Difficulty: 2,
        Prerequisites: [50205],
        Tags: ["x86", "memory", "data", "section"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 18,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The text states 0x2A and 42. Keep both in line with the data constants.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Memory access starts with one key distinction: a symbol names an address, and brackets read what lives there.",
        "The scaffold pre-declares a 64-bit slot called `myNum` holding `0x2A` (which is `42`).",
        "Write a single instruction that loads `[myNum]` into `rbx`.",
        "After your code, `rbx` should hold `42`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Square brackets mean dereference: read the value stored at the symbol's address.",
        "Use one `mov` that targets `rbx` and uses the memory form of `myNum` as the source.",
        "Skeleton: `mov rbx, [<symbol>]`."
    ];

    /// <summary>
    /// The assertion expects 42, the decimal form of 0x2A in the declarations above. The Introduced
    /// tokens cover the directives and the RIP-relative forms a learner meets when naming myNum.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 42)),
        GnuStarter: GnuStarterWithData(GnuData),
        FasmStarter: FasmStarterWithData(FasmData),
        NasmStarter: NasmStarterWithData(NasmData),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(
            sections: [".data", "dq", ".quad", "writeable", "rel", "rip"]),
        References: [new(50001, "Memory and the stack overview")]);
}
