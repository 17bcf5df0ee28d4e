
/*
 * Defines a graded challenge on callee-saved registers. main sets rbx to 100 and calls scratch,
 * and the plan requires rbx to still be 100 afterwards. The learner must bracket the work inside
 * scratch with push rbx and pop rbx.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.X86.Chapter06_CallingConvention;

/// <summary>
/// Challenge on callee-saved rbx; one body string serves all three dialects, its comment line
/// written with ";" for FASM and NASM.
/// </summary>
public sealed class Lesson50602_CalleeSavedRegisters : X86LessonStrategyBase
{
    /// <summary>
    /// The starter already clobbers rbx with xor rbx, rbx before ret. Run unchanged, it ends with
    /// rbx = 0 and fails the assertion. The learner adds the push/pop pair around that line.
    /// </summary>
    private const string Body = """
jmp main
scratch:
    # Preserve rbx, do scratch work, then restore rbx
    xor rbx, rbx
    ret
main:
    mov rbx, 100
    call scratch
""";

    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Callee-saved means ownership: if you change one of these registers, you must hand it back unchanged.",
        "Caller sets `rbx = 100` and calls `scratch`. **`rbx` must still hold `100` when `scratch` returns** — it's callee-saved.",
        "Inside `scratch`, push `rbx`, then clobber it (e.g. `xor rbx, rbx`), then pop it back before `ret`.",
        "After the program runs, `rbx` should still hold `100`."
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Wrap any destructive `rbx` use with save/restore so caller-visible state survives the call.",
        "Use a push/pop bracket around your temporary manipulation inside `scratch`.",
        "Skeleton: `push rbx` -> temporary overwrite(s) -> `pop rbx`."
    ];

    /// <summary>
    /// Replace swaps every '#' in Body, not just the comment marker. Any '#' added to the body text
    /// would also become ';' in the FASM and NASM starters.
    /// </summary>
    protected override X86LessonPlan BuildX86Plan(Random rng) => new(
        Assertion: ExpectRegisters(("rbx", 100)),
        GnuStarter: GnuStarter(Body),
        FasmStarter: FasmStarter(Body.Replace('#', ';')),
        NasmStarter: NasmStarter(Body.Replace('#', ';')),
        AllowedDialects: AllDialects,
        Introduced: X86LessonIntroduced.Empty,
        References: [
            new X86LessonReference(50500, "push and pop"),
            new X86LessonReference(50600, "call and ret")]);

    public override LessonMetadata Metadata { get; } = new(
        Id: 50602,
        Title: "Callee-saved registers",
        Description: "Internalize callee-saved discipline so your functions can use scratch space without breaking callers.",
        Category: LessonCategory.X86CallingConvention,
        Difficulty: 3,
        Prerequisites: [50601],
        Tags: ["x86", "calling-convention", "callee-saved"],
        EstimatedMinutes: 7,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.BlinkX86,
        LessonNumber: 35,
        Shape: LessonShape.ClassMembers);
}
