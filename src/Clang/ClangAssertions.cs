using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// <b>Typed intermediate</b> for the C/C++ assertion vocabulary. The strategy serialises this plan
/// into the attempt's <c>TestCode</c> using camelCase property names.
/// </summary>
public sealed record ClangLessonPlan(
    ClangLessonAssertion Assertion,
    string Starter,
    string Standard,
    IReadOnlyList<string>? AllowedStandards = null,
    ClangLessonIntroduced? Introduced = null,
    IReadOnlyList<ClangLessonReference>? References = null,
    IReadOnlyList<string>? Hints = null)
{
    /// <summary>The assertion tree that defines success.</summary>
    public ClangLessonAssertion Assertion { get; init; } = Assertion;

    /// <summary>
    /// The starter code the learner sees in the editor. Owned by the plan because each drill ships
    /// a purpose-built starter.
    /// </summary>
    public string Starter { get; init; } = Starter;

    /// <summary>The C/C++ standard the lesson teaches for.</summary>
    public string Standard { get; init; } = Standard;

    /// <summary>
    /// The std allow-list for lessons that intentionally straddle several std versions.
    /// Null = single-std lesson.
    /// </summary>
    public IReadOnlyList<string>? AllowedStandards { get; init; } = AllowedStandards;

    /// <summary>Concepts the lesson introduces.</summary>
    public ClangLessonIntroduced Introduced { get; init; } = Introduced ?? ClangLessonIntroduced.Empty;

    /// <summary>Lesson numbers whose drills cover the concepts this lesson assumes.</summary>
    public IReadOnlyList<ClangLessonReference>? References { get; init; } = References;

    /// <summary>Optional hints; null when the lesson has none.</summary>
    public IReadOnlyList<string>? Hints { get; init; } = Hints;
}

/// <summary>
/// Reference-bundle pointer to a prior lesson whose drills cover a concept this lesson assumes.
/// </summary>
public sealed record ClangLessonReference(int LessonNumber, string Topic);

/// <summary>
/// Concept tuple — keywords / operators / library symbols / headers the lesson introduces.
/// </summary>
public sealed record ClangLessonIntroduced(
    IReadOnlyList<string>? Keywords,
    IReadOnlyList<string>? Operators,
    IReadOnlyList<string>? LibrarySymbols,
    IReadOnlyList<string>? Headers)
{
    /// <summary>Empty sentinel — no concepts introduced.</summary>
    public static ClangLessonIntroduced Empty => new(null, null, null, null);

    /// <summary>Section-marker shorthand — see <see cref="Of"/>.</summary>
    public static ClangLessonIntroduced None => Empty;

    /// <summary>
    /// Convenience factory so lesson strategy bodies read naturally:
    /// <code>
    /// Introduced: ClangLessonIntroduced.Of(
    ///     keywords: new[] { "nullptr", "auto" },
    ///     operators: new[] { "&amp;amp;&amp;amp;" })
    /// </code>
    /// Callers can omit the categories they don't touch.
    /// </summary>
    public static ClangLessonIntroduced Of(
        IEnumerable<string>? keywords = null,
        IEnumerable<string>? librarySymbols = null,
        IEnumerable<string>? headers = null,
        IEnumerable<string>? operators = null)
    {
        // Copies each sequence into a new list so later changes to the caller's collection do not
        // show up in the plan; null stays null and drops out of the JSON.
        static IReadOnlyList<string>? Materialize(IEnumerable<string>? src) =>
            src is null ? null : new List<string>(src);
        // Parameter order differs from the record's order, so callers should pass these by name.
        return new ClangLessonIntroduced(
            Keywords: Materialize(keywords),
            Operators: Materialize(operators),
            LibrarySymbols: Materialize(librarySymbols),
            Headers: Materialize(headers));
    }
}

/// <summary>
/// Base type for every entry in the per-lesson assertion plan. Concrete records AND the recursive
/// <see cref="AllOfClangAssertion"/> combinator all derive from this so the strategy can compose
/// them via the <see cref="ClangLessonStrategyBase.All"/> helper.
/// The "$type" value picks which assertion record is built when a plan is read, so these strings
/// are the stored format: renaming one stops saved plans with the old name from loading. Since this
/// record is abstract, JSON without a listed "$type" cannot be turned into an assertion.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "$type")]
[JsonDerivedType(typeof(StdoutEqualsClangAssertion),     "stdoutEquals")]
[JsonDerivedType(typeof(ExitCodeEqualsClangAssertion),   "exitCodeEquals")]
[JsonDerivedType(typeof(CompileSucceedsAssertion),       "compileSucceeds")]
[JsonDerivedType(typeof(CompileErrorContainsAssertion),  "compileErrorContains")]
[JsonDerivedType(typeof(AllOfClangAssertion),            "allOf")]
public abstract record ClangLessonAssertion;

/// <summary>Conjunction — every child must pass.</summary>
public sealed record AllOfClangAssertion(IReadOnlyList<ClangLessonAssertion> Items) : ClangLessonAssertion;

/// <summary>Stdout must equal the expected string.</summary>
public sealed record StdoutEqualsClangAssertion(string Expected) : ClangLessonAssertion;

/// <summary>Exit code must equal <paramref name="Code"/>.</summary>
public sealed record ExitCodeEqualsClangAssertion(int Code) : ClangLessonAssertion;

/// <summary>Compiler must accept the source.</summary>
public sealed record CompileSucceedsAssertion() : ClangLessonAssertion;

/// <summary>Compiler diagnostics must contain the supplied substring.</summary>
public sealed record CompileErrorContainsAssertion(string Fragment) : ClangLessonAssertion;
