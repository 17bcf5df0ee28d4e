using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.X86;

/// <summary>
/// Computer step for an x86_64 lesson. Author submits a candidate starter
/// in each supported dialect; the engine validator runs each through the
/// assembler + executor + assertion engine and rejects an intro whose
/// starters don't satisfy the assertion.
/// </summary>
/// <param name="GnuStarter">GAS .intel_syntax source. Null for FASM-only lessons.</param>
/// <param name="FasmStarter">FASM source. Null for GNU-only lessons.</param>
/// <param name="NasmStarter">NASM source. Null for non-NASM lessons.</param>
public sealed record X86LessonPlan(
    X86LessonAssertion Assertion,
    string? GnuStarter,
    string? FasmStarter,
    string? NasmStarter,
    IReadOnlyList<string> AllowedDialects,
    X86LessonIntroduced Introduced,
    IReadOnlyList<X86LessonReference>? References = null,
    IReadOnlyList<string>? Hints = null);

/// <summary>
/// Engine-defined correctness contract for an x86_64 lesson. Tagged-union
/// style: the discriminant lives in the JSON envelope's `$type` field.
/// Authors should prefer StdoutEquals for hello-world shape; the rest are
/// fallbacks for exit-code-only or register-state-only lessons.
///
/// Bytes-inline form is intentionally NOT supported -- per spec "When
/// bytes_inline appropriate (rare): Only when the lesson explicitly
/// teaches encoding/relocation/instruction-byte work." Adding it back
/// means re-tagging here and adding a corresponding extractor.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "$type")]
[JsonDerivedType(typeof(StdoutEqualsAssertion), "stdoutEquals")]
[JsonDerivedType(typeof(ExitCodeEqualsAssertion), "exitCodeEquals")]
[JsonDerivedType(typeof(RegisterStateAssertion), "registerState")]
[JsonDerivedType(typeof(AllOfAssertion), "allOf")]
public abstract record X86LessonAssertion;

/// <summary>
/// stdout from the assembled binary equals the expected text exactly
/// (after the standard newline-normalisation pass -- LF only).
/// </summary>
public sealed record StdoutEqualsAssertion(string Expected) : X86LessonAssertion;

/// <summary>
/// Process exit code matches. Single integer; not a range.
/// </summary>
public sealed record ExitCodeEqualsAssertion(int ExpectedCode) : X86LessonAssertion;

/// <summary>
/// At the moment of return (after the program's final ret/syscall exit),
/// listed registers must hold the listed 64-bit values. Other registers
/// are ignored. Use lowercase register names ("rax", "rbx", "rcx", ...);
/// the engine normalises to lowercase before comparing. The converter
/// handles the JSON round-trip of the values.
/// </summary>
public sealed record RegisterStateAssertion(
    [property: JsonConverter(typeof(HexEncodedLongDictionaryConverter))]
    IReadOnlyDictionary<string, long> Expected) : X86LessonAssertion;

/// <summary>
/// Composition: every child must pass.
/// </summary>
public sealed record AllOfAssertion(IReadOnlyList<X86LessonAssertion> Children) : X86LessonAssertion;
