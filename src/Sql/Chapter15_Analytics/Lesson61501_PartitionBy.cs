/*
 * Defines a SQL challenge in which each row keeps its own id while reading a COUNT taken over its
 * group's partition. The metadata, hints and plan are independent parts of one lesson. The plan
 * offers three themes, each pairing a schema and seed script with prompt lines and the same
 * expected result table.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter15_Analytics;

/// <summary>
/// PARTITION BY creates mini-windows per group value instead of one global window.
/// </summary>
public sealed class Lesson61501_PartitionBy : SqlLessonStrategyBase
{
    /// <summary>
    /// Positional arguments come first, then named ones; the lesson is graded by running the
    /// learner's SQL on the DuckDB runtime as a challenge.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        61501,
        "PARTITION BY a column",
        "Partition the window so each row carries group-level context, a core analytics move.",
        LessonCategory.SqlAnalytics,
        3,
        [61500],
        ["sql", "window", "partition-by"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql,
        LessonNumber: 72,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Returns the same three hints whatever the random source, moving from the idea to the
    /// row-level effect to the query pattern.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "PARTITION BY creates mini-windows per group value instead of one global window.",
        "Each row keeps its identity, but reads an aggregate from its own partition.",
        "Pattern: `... OVER (PARTITION BY <group_column>)`.",
    ];

    /// <summary>
    /// Expected rows shared by every theme: ids 1 and 2 expect a partition count of 4 and id 3
    /// expects 3. Counts are long literals, so each theme's seed data must produce exactly these
    /// values.
    /// </summary>
    private static readonly object[][] Result =
    [
        [1, 4L], [2, 4L], [3, 3L],
    ];

    /// <summary>
    /// Each theme binding states its own partition column in the prompt, and the expected rows are
    /// listed in ascending id order to match that prompt's ORDER BY.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(Random rng) =>
        new(
            Themes(
                (SqlTheme.Travel,
                    Binding(Sql.Themes.TravelSchema.SchemaSql, Sql.Themes.TravelSchema.SeedSql,
                        [
                            "Concept focus: per-group windows with PARTITION BY.",
                            "For travelers with id 1-3, return `id` and `COUNT(*) OVER (PARTITION BY home_country)` aliased `region_total`, ordered by `id` ASC.",
                            "Three rows.",
                        ],
                        OrderedRows(["id", "region_total"], Result))),
                (SqlTheme.VideoGames,
                    Binding(Sql.Themes.VideoGamesSchema.SchemaSql, Sql.Themes.VideoGamesSchema.SeedSql,
                        [
                            "Concept focus: per-group windows with PARTITION BY.",
                            "For players with id 1-3, return `id` and `COUNT(*) OVER (PARTITION BY region)` aliased `region_total`, ordered by `id` ASC.",
                            "Three rows.",
                        ],
                        OrderedRows(["id", "region_total"], Result))),
                (SqlTheme.Animals,
                    Binding(Sql.Themes.AnimalsSchema.SchemaSql, Sql.Themes.AnimalsSchema.SeedSql,
                        [
                            "Concept focus: per-group windows with PARTITION BY.",
                            "For researchers with id 1-3, return `id` and `COUNT(*) OVER (PARTITION BY home_country)` aliased `region_total`, ordered by `id` ASC.",
                            "Three rows.",
                        ],
                        OrderedRows(["id", "region_total"], Result)))),
            SqlLessonIntroduced.Of(
                new[] { "select" },
                new[] { "from", "where", "order by", "as" },
                null,
                new[] { "<=" },
                new[] { "count" },
                null,
                null,
                new[] { "over", "partition by" }));
}
