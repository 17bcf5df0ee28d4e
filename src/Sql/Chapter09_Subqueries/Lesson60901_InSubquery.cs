
/*
 * Defines one SQL challenge lesson on membership filtering with IN subqueries by overriding three
 * members of SqlLessonStrategyBase: fixed metadata, a fixed hint list and a plan of three themed
 * datasets. Each theme pairs its schema and seed scripts with prompt lines asking for a count
 * through IN (SELECT ...), and every theme expects the same scalar answer, 8. The plan also
 * records the statements, clauses, operators, functions and constructs the lesson introduces.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter09_Subqueries;

public sealed class Lesson60901_InSubquery : SqlLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names lesson 60900; the Id 60901 and the LessonNumber 46 are separate values,
    /// and Runtime selects DuckDB-backed grading.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 60901,
        Title: "Membership via IN (SELECT ...)",
        Description: "Compare a column against a derived set so membership checks stay declarative and readable. This builds confidence for real-world SQL work.",
        Category: LessonCategory.SqlSubqueries,
        Difficulty: 3,
        Prerequisites: [60900],
        Tags: ["sql", "subquery", "in"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql,
        LessonNumber: 46);

    /// <summary>
    /// The hints move from general advice to the exact IN (SELECT ...) shape.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(System.Random rng) =>
    [
        "Start with the core concept first, then shape the query around it.",
        "Start by defining the inner set of eligible values.",
        "Use membership syntax in the outer query: `WHERE column IN (SELECT other_column FROM ...)`.",
        "The subquery returns a list; IN tests membership against that list."
    ];

    /// <summary>
    /// Every theme expects Scalar(8L), a long, so each theme's seed data must give a count of 8 for
    /// the query its prompt describes.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(System.Random rng) => new(
        Themes(
            (SqlTheme.Travel, Binding(Sql.Themes.TravelSchema.SchemaSql, Sql.Themes.TravelSchema.SeedSql, ["Concept focus: apply this lesson's SQL pattern first.", "Concept focus: membership filtering with IN subqueries.","Count the travelers whose `id` appears in the `traveler_id` column of `sponsorships`.", "Use `IN (SELECT ...)` rather than a JOIN."], Scalar(8L))),
            (SqlTheme.VideoGames, Binding(Sql.Themes.VideoGamesSchema.SchemaSql, Sql.Themes.VideoGamesSchema.SeedSql, ["Concept focus: apply this lesson's SQL pattern first.", "Concept focus: membership filtering with IN subqueries.","Count the players whose `id` appears in the `player_id` column of `team_memberships`.", "Use `IN (SELECT ...)` rather than a JOIN."], Scalar(8L))),
            (SqlTheme.Animals, Binding(Sql.Themes.AnimalsSchema.SchemaSql, Sql.Themes.AnimalsSchema.SeedSql, ["Concept focus: apply this lesson's SQL pattern first.", "Concept focus: membership filtering with IN subqueries.", "Count the researchers whose `id` appears in the `researcher_id` column of `field_assignments`.", "Use `IN (SELECT ...)` rather than a JOIN."], Scalar(8L)))),
        Introduced: SqlLessonIntroduced.Of(
            statements: ["select"],
            clauses: ["from", "where"],
            operators: ["in"],
            functions: ["count"],
            constructs: ["(subquery)"]));
}
