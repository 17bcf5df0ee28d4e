using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86;

/// <summary>
/// Shared base for x86-64 lesson strategies, made like the C/C++ base: a challenge returns an
/// <see cref="X86LessonPlan"/> and the base serialises it into the attempt's TestCode; a tutorial
/// ships its panels. The starter helpers build the scaffolds of the three dialects.
/// </summary>
public abstract class X86LessonStrategyBase : LessonStrategyBase
{
    /// <summary>The wire shape of the plan: camelCase, nulls left out. The engine reads it back with these.</summary>
    public static readonly JsonSerializerOptions X86JsonOptions = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = false
    };

    protected sealed override BuiltAttempt BuildAttempt(Random rng)
    {
        if (Metadata.Kind == LessonKind.Tutorial)
        {
            return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object?>(), BuildTutorial(rng));
        }

        var hints = BuildHints(rng);
        // An empty hint list is stored as null, so the JSON leaves the key out.
        var plan = BuildX86Plan(rng)! with { Hints = hints.Count == 0 ? null : hints };
        return new BuiltAttempt(
            BuildInstructions(rng),
            hints,
            StarterFor(plan, plan.AllowedDialects[0]) ?? string.Empty,
            JsonSerializer.Serialize(plan, X86JsonOptions),
            new Dictionary<string, object?>());
    }

    /// <summary>The plan's starter in one dialect ("gnu", "fasm" or "nasm"); null where the plan has none.</summary>
    public static string? StarterFor(X86LessonPlan plan, string dialect) => dialect switch
    {
        "gnu" => plan.GnuStarter,
        "fasm" => plan.FasmStarter,
        "nasm" => plan.NasmStarter,
        _ => null,
    };

    /// <summary>The grading plan of a challenge; every challenge overrides it.</summary>
    protected virtual X86LessonPlan? BuildX86Plan(Random rng) =>
        throw new NotImplementedException($"Challenge x86 lesson {GetType().Name} must override BuildX86Plan.");

    protected virtual IReadOnlyList<TutorialPanel>? BuildTutorial(Random rng) => null;

    protected virtual IReadOnlyList<string> BuildInstructions(Random rng) => [];

    protected virtual IReadOnlyList<string> BuildHints(Random rng) => [];

    /// <summary>Tokens a tutorial introduces; null means none.</summary>
    protected virtual X86LessonIntroduced? TutorialIntroduced => null;

    /// <summary>
    /// Tokens this lesson introduces: a tutorial's <see cref="TutorialIntroduced"/>, a challenge's
    /// plan's Introduced (the plan built with a seed fixed per lesson).
    /// </summary>
    public X86LessonIntroduced GetIntroducedTokens() =>
        Metadata.Kind == LessonKind.Tutorial
            ? TutorialIntroduced ?? X86LessonIntroduced.Empty
            : BuildX86Plan(new Random(Metadata.LessonNumber + 1))!.Introduced;

    // ── Dialects and assertions ───────────────────────────────────────────────

    protected static IReadOnlyList<string> AllDialects { get; } = ["gnu", "fasm", "nasm"];

    protected static IReadOnlyList<string> GnuOnly { get; } = ["gnu"];

    protected static IReadOnlyList<string> NasmOnly { get; } = ["nasm"];

    /// <summary>The listed registers (names lowercased) must hold these 64-bit values at exit.</summary>
    protected static RegisterStateAssertion ExpectRegisters(params (string Register, long Value)[] expected) =>
        new(expected.ToDictionary(e => e.Register.ToLowerInvariant(), e => e.Value));

    /// <summary>Every child must pass.</summary>
    protected static AllOfAssertion All(params X86LessonAssertion[] children) => new(children);

    // ── Scaffolds ─────────────────────────────────────────────────────────────
    // Chapters 1-6: header, the preset body, the marker, then the exit(0) tail that the tutorial
    // 50004 shows. Chapter 7 on: the Bare* forms, without the tail. GNU as and NASM put data before
    // .text (GNU as reads a not-yet-defined equate in Intel syntax as a memory operand); FASM puts
    // its writeable segment after the code, as its own tutorial listing does.

    private const string GnuHeader = ".intel_syntax noprefix\n.global _start\n";
    private const string NasmHeader = "global _start\n";
    private const string FasmHeader = "format ELF64 executable 3\nentry _start\nsegment readable executable\n_start:\n";
    private const string ExitTail = "    mov rax, 60\n    mov rdi, 0\n    syscall\n";

    protected static string GnuStarter(string body) => Gnu(null, null, body, ExitTail);

    protected static string FasmStarter(string body) => Fasm(null, body, ExitTail);

    protected static string NasmStarter(string body) => Nasm(null, null, body, ExitTail);

    protected static string GnuStarterWithData(string data, string body = "") => Gnu("data", data, body, ExitTail);

    protected static string FasmStarterWithData(string data, string body = "") => Fasm(data, body, ExitTail);

    protected static string NasmStarterWithData(string data, string body = "") => Nasm("data", data, body, ExitTail);

    protected static string GnuStarterWithBss(string bss, string body = "") => Gnu("bss", bss, body, ExitTail);

    protected static string NasmStarterWithBss(string bss, string body = "") => Nasm("bss", bss, body, ExitTail);

    protected static string GnuBareScaffold => Gnu(null, null, "", "");

    protected static string FasmBareScaffold => Fasm(null, "", "");

    protected static string NasmBareScaffold => Nasm(null, null, "", "");

    protected static string GnuBareWithData(string data, string body) => Gnu("data", data, body, "");

    protected static string FasmBareWithData(string data, string body) => Fasm(data, body, "");

    protected static string NasmBareWithData(string data, string body) => Nasm("data", data, body, "");

    private static string Gnu(string? section, string? decls, string body, string tail) =>
        GnuHeader + (section is null ? "" : $".section .{section}\n" + Lines(decls!))
        + ".section .text\n_start:\n" + Body(body, "#") + tail;

    private static string Nasm(string? section, string? decls, string body, string tail) =>
        NasmHeader + (section is null ? "" : $"section .{section}\n" + Lines(decls!))
        + "section .text\n_start:\n" + Body(body, ";") + tail;

    private static string Fasm(string? data, string body, string tail) =>
        FasmHeader + Body(body, ";") + tail + (data is null ? "" : "segment readable writeable\n" + Lines(data));

    /// <summary>
    /// The preset body, its instructions indented, then the marker, unless the body carries its
    /// own comment that says where the learner's code goes.
    /// </summary>
    private static string Body(string body, string comment)
    {
        var lines = Lines(body).Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(l => l.StartsWith(' ') || l.EndsWith(':') ? l : "    " + l)
            .ToList();
        if (!lines.Any(l => l.TrimStart().StartsWith(comment, StringComparison.Ordinal)))
        {
            lines.Add($"    {comment} >>> your code goes here <<<");
        }
        return string.Concat(lines.Select(l => l + "\n"));
    }

    /// <summary>The text with a final newline (raw-string bodies have none).</summary>
    private static string Lines(string text) => text.Length == 0 || text.EndsWith('\n') ? text : text + "\n";
}
