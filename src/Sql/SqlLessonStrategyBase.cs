using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>
/// SQL Challenge strategy core. Each lesson builds a conceptual <see cref="SqlLessonPlan"/> (hints
/// + per-theme query bindings independent of vocabulary); the base resolves that plan against a
/// <see cref="SqlTheme"/> and projects the result into the shared persisted SQL lesson profile.
/// </summary>
public abstract class SqlLessonStrategyBase : LessonStrategyBase
{
    /// <summary>
    /// The converter makes theme dictionary keys serialize as "travel", "video-games" and "animals"
    /// rather than enum names or numbers; the grader reads those keys back.
    /// </summary>
    private static readonly System.Text.Json.JsonSerializerOptions JsonOptions = new()
    {
        PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = false,
        Converters = { new SqlThemeKeyConverter() }
    };

    protected sealed override BuiltAttempt BuildAttempt(System.Random rng)
    {
        // Tutorials skip the plan, the theme check and the profile JSON, and carry only their
        // panels.
        if (Metadata.Kind == LessonKind.Tutorial)
        {
            IReadOnlyList<TutorialPanel> tutorial = BuildTutorial(rng);
            return new BuiltAttempt(
                Array.Empty<string>(),
                Array.Empty<string>(),
                string.Empty,
                string.Empty,
                new Dictionary<string, object>(),
                tutorial,
                null);
        }

        IReadOnlyList<string> hints = BuildHints(rng);
        // The lesson-level hints replace whatever Hints the plan carried, and an empty list
        // becomes null so that WhenWritingNull leaves the property out of the profile JSON.
        SqlLessonPlan plan = BuildSqlPlan(rng) with { Hints = hints.Count == 0 ? null : hints };

        // Checked against SqlThemes.All rather than the enum, so adding a theme there makes every
        // Challenge that lacks a binding for it fail here at build time instead of at grading.
        SqlTheme[] unbound = SqlThemes.All.Where(t => !plan.Themes.ContainsKey(t)).ToArray();
        if (unbound.Length > 0)
        {
            throw new InvalidOperationException(
                $"SQL lesson {Metadata.LessonNumber} is missing theme bindings: " +
                string.Join(", ", unbound.Select(t => t.ToKey())) +
                ". Every SQL Challenge must provide a binding for every SqlTheme.");
        }

        // Serialized after the Hints override, so the stored profile holds the lesson-level hints
        // and each binding's own hints, not the merged list.
        string profileJson = System.Text.Json.JsonSerializer.Serialize(plan, JsonOptions);

        // Safe to index because the check above guarantees every theme in SqlThemes.All, Default
        // included, has a binding.
        SqlThemeBinding defaultBinding = plan.Themes[SqlThemes.Default];

        return new BuiltAttempt(
            defaultBinding.Instructions,
            BuildBuiltAttemptHints(hints, defaultBinding),
            defaultBinding.StarterQuery,
            profileJson,
            new Dictionary<string, object>(),
            null,
            null);
    }

    /// <summary>
    /// Authors the conceptual lesson plan: per-theme schema, data, instructions, starter query,
    /// the compiled expected result, plus the lesson-level hints and narrowed token catalogue.
    /// </summary>
    protected virtual SqlLessonPlan BuildSqlPlan(System.Random rng)
    {
        // Thrown rather than abstract so Tutorial lessons need not override it; a Challenge that
        // forgets fails on its first build.
        throw new NotImplementedException(
            "Challenge SQL lesson " + GetType().Name + " must override BuildSqlPlan.");
    }

    /// <summary>
    /// Tutorial lessons return an authored, theme-independent panel sequence; schema/plan-based
    /// Challenges override <see cref="BuildSqlPlan"/> instead.
    /// </summary>
    protected virtual IReadOnlyList<TutorialPanel>? BuildTutorial(System.Random rng) => null;

    /// <summary>
    /// Lesson-level coaching hints shared across every theme (concept/schema hints). Theme-specific
    /// vocabulary suggestions belong on each <see cref="SqlThemeBinding"/>'s own hints instead.
    /// </summary>
    protected virtual IReadOnlyList<string> BuildHints(System.Random rng) => Array.Empty<string>();

    /// <summary>
    /// The SQL token catalogue introduced by this lesson, routed deterministically from the lesson
    /// number alone.
    /// </summary>
    public SqlLessonIntroduced GetIntroducedTokens()
    {
        if (Metadata.Kind == LessonKind.Tutorial)
        {
            return TutorialIntroduced;
        }

        // BuildSqlPlan is deterministic for a given lesson number; use that seed just to read
        // the introduced catalogue without disturbing anything else.
        var rng = new System.Random(Metadata.LessonNumber + 1);
        return BuildSqlPlan(rng).Introduced;
    }

    /// <summary>
    /// Tutorial lessons' introduction, theme-independent. Challenge lessons supply theirs on the
    /// <see cref="SqlLessonPlan"/>.
    /// </summary>
    protected virtual SqlLessonIntroduced TutorialIntroduced => SqlLessonIntroduced.Empty;

    /// <summary>
    /// Builds a complete per-theme bindings map in one expression. Equivalent to
    /// <c>new Dictionary&lt;SqlTheme, SqlThemeBinding&gt; { { SqlTheme.Travel, travel }, ... }</c>
    /// but without the per-lesson collection-initializer braces.
    /// </summary>
    protected static IReadOnlyDictionary<SqlTheme, SqlThemeBinding> Themes(
        params (SqlTheme Theme, SqlThemeBinding Binding)[] bindings)
    {
        var map = new Dictionary<SqlTheme, SqlThemeBinding>(bindings.Length);
        foreach ((SqlTheme theme, SqlThemeBinding binding) in bindings)
        {
            // A repeated theme overwrites the earlier binding instead of throwing; the last one
            // passed wins.
            map[theme] = binding;
        }

        return map;
    }

    /// <summary>
    /// Convenience for bindings authored by hand. <paramref name="expected"/> is one of the
    /// composable <see cref="SqlExpectedResult"/> shapes (<see cref="Rows"/>, <see cref="OrderedRows"/>,
    /// <see cref="Scalar"/>, <see cref="Count"/>).
    /// </summary>
    protected static SqlThemeBinding Binding(
        string schemaSql,
        string seedSql,
        IReadOnlyList<string> instructions,
        SqlExpectedResult expected,
        IReadOnlyList<string>? hints = null,
        string? starterQuery = null)
    {
        return new SqlThemeBinding(
            schemaSql,
            seedSql,
            instructions,
            hints ?? Array.Empty<string>(),
            starterQuery ?? string.Empty,
            expected);
    }

    /// <summary>
    /// Unordered result rows for a theme binding's expected <see cref="UnorderedResultSet"/>.
    /// Cells are <see cref="object"/>-typed so the call site passes literals as written (<c>"Esme"</c>,
    /// <c>4</c>) without per-cell <c>(object?)</c> ceremony.
    /// </summary>
    protected static UnorderedResultSet Rows(IReadOnlyList<string> columns, params object[][] rows)
        => new(columns, rows.Select(r => (IReadOnlyList<object?>)r).ToArray());

    /// <summary>
    /// Ordered result rows for a theme binding's expected <see cref="ExactResultSet"/> — the
    /// order-sensitive sibling of <see cref="Rows"/> for bindings whose task intends an ORDER BY check.
    /// </summary>
    protected static ExactResultSet OrderedRows(IReadOnlyList<string> columns, params object[][] rows)
        => new(columns, rows.Select(r => (IReadOnlyList<object?>)r).ToArray());

    /// <summary>
    /// Single-cell shorthand for an aggregate or scalar-select expected result.
    /// </summary>
    protected static ScalarValue Scalar(object? value) => new(value);

    /// <summary>
    /// Row-count shorthand for an INSERT/UPDATE/DELETE expected result.
    /// </summary>
    protected static RowCount Count(int count) => new(count);

    private static IReadOnlyList<string> BuildBuiltAttemptHints(
        IReadOnlyList<string> conceptualHints,
        SqlThemeBinding defaultBinding)
    {
        // Lesson-level hints come first, then the default theme's own hints; duplicates are kept.
        return [.. conceptualHints, .. defaultBinding.Hints];
    }
}

/// <summary>
/// Serializes a <see cref="SqlTheme"/> as its stable grader-facing key, both as a value and as a
/// JSON object property name; reading resolves the same keys back.
/// </summary>
internal sealed class SqlThemeKeyConverter : System.Text.Json.Serialization.JsonConverter<SqlTheme>
{
    public override SqlTheme Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
    {
        // The same path serves values and property names, since ReadAsPropertyName delegates here;
        // any other token gives a null key and falls through to the JsonException.
        string? key = reader.TokenType == System.Text.Json.JsonTokenType.PropertyName
            ? reader.GetString()
            : reader.TokenType == System.Text.Json.JsonTokenType.String
                ? reader.GetString()
                : null;
        return key switch
        {
            "travel" => SqlTheme.Travel,
            "video-games" => SqlTheme.VideoGames,
            "animals" => SqlTheme.Animals,
            _ => throw new System.Text.Json.JsonException($"Unknown SqlTheme key '{key}'.")
        };
    }

    public override void Write(System.Text.Json.Utf8JsonWriter writer, SqlTheme value, System.Text.Json.JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToKey());
    }

    public override void WriteAsPropertyName(System.Text.Json.Utf8JsonWriter writer, SqlTheme value, System.Text.Json.JsonSerializerOptions options)
    {
        writer.WritePropertyName(value.ToKey());
    }

    public override SqlTheme ReadAsPropertyName(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
    {
        return Read(ref reader, typeToConvert, options);
    }
}
