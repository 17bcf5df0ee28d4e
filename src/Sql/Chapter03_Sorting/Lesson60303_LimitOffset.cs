/*
 * Declares a SQL pagination challenge lesson as overrides of SqlLessonStrategyBase. The metadata
 * sets its id, its prerequisite and DuckDB grading, the hints are a fixed list, and the plan pairs
 * three themed schemas with a prompt and an expected ordered single-column result.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Sql;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter03_Sorting;

/// <summary>
/// Lesson 6.3.3 — OFFSET + LIMIT. Skip N rows then take M; the canonical
/// "page 2 of size 3" snippet. Combined with ORDER BY the SQL is fully
/// deterministic across DuckDB versions.
/// </summary>
public sealed class Lesson60303_LimitOffset : SqlLessonStrategyBase
{
    /// <summary>
    /// Built once per instance by the getter-only initializer; the positional arguments after
    /// EstimatedMinutes set an empty list, the Challenge kind, the DuckDbSql runtime, 21, the
    /// ClassMembers shape and no preprocessor.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id:                 60303,
        Title:              "Pagination with OFFSET",
        Description:        "Skip the first N rows, then take the next M. This builds confidence for real-world SQL work.",
        Category:           LessonCategory.SqlSorting,
        Difficulty:              2,
        Prerequisites:      [60302],
        Tags:               ["sql", "limit", "offset", "pagination"],
        EstimatedMinutes: 4,
        [],
        LessonKind.Challenge,
        LessonGradingRuntime.DuckDbSql,
        21,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Hints are returned in this fixed order. The second works a page example: with OFFSET 3 LIMIT
    /// 3, rows 1–3 are skipped and rows 4–6 come back.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Start with the core concept first, then shape the query around it.",
        "`OFFSET 3 LIMIT 3` skips the first three rows and returns the next three — \"page 2\" of a 3-per-page result.",
        "OFFSET has no effect without ORDER BY (the planner is free to skip whatever it pleases).",
    ];

    /// <summary>
    /// The expected ids are wrapped in OrderedRows, so the result's row order must match. For
    /// Travel, ids 2, 4 and 8 are rows 4–6 after sorting by avg_daily_cost DESC, then id ASC. The
    /// id tie-break gives every row a unique position, so the page holds the same rows on each run.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(Random rng) => new(
        Themes(
            (SqlTheme.Travel, Binding(Sql.Themes.TravelSchema.SchemaSql, Sql.Themes.TravelSchema.SeedSql,
                [
                    "Concept focus: apply this lesson's SQL pattern first.",
                    "Return the destinations 4-6 (zero-indexed: skip 3, take 3) ordered by `avg_daily_cost` DESC, tie-break by `id` ASC.",
                    "Just the `id` column.",
                ],
                OrderedRows(["id"], Chapter03Helpers.OneCol(2, 4, 8)))),
            (SqlTheme.VideoGames, Binding(Sql.Themes.VideoGamesSchema.SchemaSql, Sql.Themes.VideoGamesSchema.SeedSql,
                [
                    "Concept focus: apply this lesson's SQL pattern first.",
                    "Return the games 4-6 (skip 3, take 3) ordered by `price` DESC, tie-break by `id` ASC.",
                    "Just the `id` column.",
                ],
                OrderedRows(["id"], Chapter03Helpers.OneCol(2, 4, 1)))),
            (SqlTheme.Animals, Binding(Sql.Themes.AnimalsSchema.SchemaSql, Sql.Themes.AnimalsSchema.SeedSql,
                [
                    "Concept focus: apply this lesson's SQL pattern first.",
                    "Return the species 4-6 (skip 3, take 3) ordered by `conservation_cost` DESC, tie-break by `id` ASC.",
                    "Just the `id` column.",
                ],
                OrderedRows(["id"], Chapter03Helpers.OneCol(3, 5, 4))))),
        SqlLessonIntroduced.Of(["select"], ["from", "order by", "desc", "limit", "offset"]));
}
