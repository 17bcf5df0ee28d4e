/*
 * Defines a graded SQL challenge in which the learner writes a SELECT combining subtraction and
 * division. It supplies lesson metadata, a fixed set of hints, and a plan with three theme
 * variants. Each variant pairs a theme's schema and seed SQL with instructions and the exact rows
 * the query must return.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter04_Expressions;

/// <summary>
/// Lesson 6.4.2 — Subtraction and Division
/// </summary>
public sealed class Lesson60402_SubtractionAndDivision : SqlLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 60402, Title: "Subtract and divide",
        Description: "Combine subtraction and division in a single SELECT. This builds confidence for real-world SQL work.",
        Category: LessonCategory.SqlExpressions, Difficulty: 2, Prerequisites: new[] { 60401 },
        Tags: new[] { "sql", "arithmetic", "expressions" }, EstimatedMinutes: 4,
        Antipatterns: System.Array.Empty<string>(), Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql, LessonNumber: 24);

    /// <summary>
    /// The rng argument does not affect the list, so every call yields the same three hints in this
    /// order. The last hint explains why the expected values keep their fractional part, such as
    /// 6.25, rather than being truncated.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Start with the core concept first, then shape the query around it.",
        "Two new operators: `-` and `/`. Parentheses help when mixing them.",
        "DuckDB returns a fractional value from integer / integer division by default (no truncation)."
    };

    /// <summary>
    /// Each binding's instructions name the same pattern: ids 1-3, the column aliased `adjusted`,
    /// and ordering by id. The expected rows follow that pattern, so the alias and ordering in a
    /// learner's query must match them. Travel and Animals expect identical values, while
    /// VideoGames expects one hundredth of them, for example 6.25 against 625.00 for id 2.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(Random rng) =>
        new SqlLessonPlan(
            Themes([
                (SqlTheme.Travel, Binding(
                    schemaSql: Sql.Themes.TravelSchema.SchemaSql,
                    seedSql: Sql.Themes.TravelSchema.SeedSql,
                    instructions: ["Concept focus: apply this lesson's SQL pattern first.", "For trips with id 1-3, return `id` and `(budget - 200) / 2` aliased `adjusted`, ordered by `id` ASC.", "Three rows."],
                    expected: OrderedRows(["id", "adjusted"], Chapter04Helpers.TwoCol([(1, 1000.00m), (2, 625.00m), (3, 550.00m)])))),
                (SqlTheme.VideoGames, Binding(
                    schemaSql: Sql.Themes.VideoGamesSchema.SchemaSql,
                    seedSql: Sql.Themes.VideoGamesSchema.SeedSql,
                    instructions: ["Concept focus: apply this lesson's SQL pattern first.", "For play sessions with id 1-3, return `id` and `(hours_played - 2) / 2` aliased `adjusted`, ordered by `id` ASC.", "Three rows."],
                    expected: OrderedRows(["id", "adjusted"], Chapter04Helpers.TwoCol([(1, 10.00m), (2, 6.25m), (3, 5.50m)])))),
                (SqlTheme.Animals, Binding(
                    schemaSql: Sql.Themes.AnimalsSchema.SchemaSql,
                    seedSql: Sql.Themes.AnimalsSchema.SeedSql,
                    instructions: ["Concept focus: apply this lesson's SQL pattern first.", "For sightings with id 1-3, return `id` and `(equipment_cost - 200) / 2` aliased `adjusted`, ordered by `id` ASC.", "Three rows."],
                    expected: OrderedRows(["id", "adjusted"], Chapter04Helpers.TwoCol([(1, 1000.00m), (2, 625.00m), (3, 550.00m)])))),
            ]),
            Introduced: SqlLessonIntroduced.Of(
                statements: new[] { "select" }, clauses: new[] { "from", "where", "order by", "as" }, functions: null, operators: new[] { "-", "/" }),
            References: null);
}
