
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter03_MemoryAddressing;

/// <summary>
/// The distinction that confuses most beginners: <c>lea reg, [addr]</c>
/// computes the <i>address expression</i> and stores that address into
/// <c>reg</c> without dereferencing, while <c>mov reg, [addr]</c>
/// dereferences. The learner has to pick the right instruction: load the
/// <i>address</i> of a labelled variable into <c>rbx</c> via <c>lea</c>;
/// load the <i>value</i> of the same variable into <c>rcx</c> via
/// <c>mov rcx, [var]</c>.
/// </summary>
public sealed class Lesson50302_LeaVsMov : X86LessonStrategyBase
{
    /// <summary>
    /// 77 is the value the rcx assertion checks. All three declarations must hold the same number.
    /// </summary>
    private const string GnuData =
        "value:    .quad 77\n";
    private const string FasmData =
        "value dq 77\n";
    private const string NasmData =
        "value: dq 77\n";

    public override LessonMetadata Metadata { get; } = new(
        Id: 50302,
        Title: "lea vs mov [addr]",
        Description: "Build a durable address-vs-value mental model so pointer-style code becomes easier later.",
        Category: LessonCategory.X86MemoryAddressing,
        Difficulty: 2,
        Prerequisites: [50301],
        Tags: ["x86", "memory", "lea"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 20,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The address in rbx varies with layout, so the text asks only that it be non-zero and does
    /// not fix a value.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "`lea` and `mov [..]` answer two different questions: 'where is it?' and 'what is there?'",
        "`value` is a slot containing `77`.",
        "Use `lea` to load the *address* of `value` into `rbx`.",
        "Use `mov` to load the *contents* of `value` into `rcx`.",
        "After your code: `rbx` should hold the address (some non-zero memory location); `rcx` should hold `77`."
    ];

    /// <summary>
    /// The skeleton leaves the operand spelling to the dialect. NASM may need a rel form for
    /// RIP-relative access, as shown in 50303.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "`lea` computes an address expression and stores that address; it does not read memory contents.",
        "Pair one address load into `rbx` with one dereferencing load into `rcx`.",
        "Skeleton: `lea rbx, [value]` + `mov rcx, [value]` (dialect-appropriate syntax)."
    ];

    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        // Only rcx is checked: the address loaded into rbx is not a fixed value.
        Assertion: ExpectRegisters(("rcx", 77)),
        GnuStarter: GnuStarterWithData(GnuData),
        FasmStarter: FasmStarterWithData(FasmData),
        NasmStarter: NasmStarterWithData(NasmData),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Of(
            instructions: ["lea"]),
        References: [new(50300, "mov from memory")]);
}
