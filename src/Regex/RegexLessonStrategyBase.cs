using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex;

/// <summary>
/// Shared base for regex lesson strategies. A challenge returns a <see cref="RegexLessonPlan"/> and
/// the base serialises it, with the lesson's hints folded in, into the attempt's TestCode; a tutorial
/// ships only its panels.
/// </summary>
public abstract class RegexLessonStrategyBase : LessonStrategyBase
{
    /// <summary>Options of the serialised plan: camelCase, null properties left out.</summary>
    public static readonly JsonSerializerOptions RegexJsonOptions = new()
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
        // An empty hint list becomes null, so the hints key is left out of the JSON.
        var plan = BuildRegexPlan(rng) with { Hints = hints.Count == 0 ? null : hints };
        return new BuiltAttempt(
            BuildInstructions(rng),
            hints.Select(h => h.Text).ToArray(),
            string.Empty,
            JsonSerializer.Serialize(plan, RegexJsonOptions),
            new Dictionary<string, object?>());
    }

    /// <summary>The plan of a challenge; thrown rather than abstract so tutorials need not override it.</summary>
    protected virtual RegexLessonPlan BuildRegexPlan(Random rng) =>
        throw new NotImplementedException($"Challenge regex lesson {GetType().Name} must override BuildRegexPlan.");

    /// <summary>The panels of a tutorial; none by default.</summary>
    protected virtual IReadOnlyList<TutorialPanel>? BuildTutorial(Random rng) => null;

    protected virtual IReadOnlyList<string> BuildInstructions(Random rng) => [];

    protected virtual IReadOnlyList<RegexLessonHint> BuildHints(Random rng) => [];

    /// <summary>The token kinds the lesson introduces (its plan's IntroducedTokens); none for a tutorial.</summary>
    public IReadOnlyList<string> GetIntroducedTokens() =>
        Metadata.Kind == LessonKind.Tutorial ? [] : BuildRegexPlan(new Random(Metadata.LessonNumber + 1)).IntroducedTokens ?? [];

    // ── Helpers for hints and expected matches ────────────────────────────────

    protected static RegexLessonHint Hint(string text, IReadOnlyList<HintHighlightSpan>? spans = null, params string[] flags) =>
        new(text, spans, flags.Length == 0 ? null : flags);

    protected static IReadOnlyList<HintHighlightSpan> Spans(int start, int length) => [new HintHighlightSpan(start, length)];

    /// <summary>A span over each occurrence of <paramref name="needle"/> in <paramref name="text"/>.</summary>
    protected static IReadOnlyList<HintHighlightSpan> AllSpans(string text, string needle) =>
        Occurrences(text, needle).Select(i => new HintHighlightSpan(i, needle.Length)).ToArray();

    /// <summary>The one match of <paramref name="needle"/>; it must occur exactly once in <paramref name="text"/>.</summary>
    protected static IReadOnlyList<ExpectedRegexMatch> Single(string text, string needle) =>
        [new ExpectedRegexMatch(needle, Occurrences(text, needle).Single())];

    /// <summary>A match for each occurrence of <paramref name="needle"/>, left to right.</summary>
    protected static IReadOnlyList<ExpectedRegexMatch> All(string text, string needle) =>
        Occurrences(text, needle).Select(i => new ExpectedRegexMatch(needle, i)).ToArray();

    private static IEnumerable<int> Occurrences(string text, string needle)
    {
        for (var i = text.IndexOf(needle, StringComparison.Ordinal); i >= 0; i = text.IndexOf(needle, i + needle.Length, StringComparison.Ordinal))
        {
            yield return i;
        }
    }
}
