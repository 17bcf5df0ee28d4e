
/*
 * Defines a SQL challenge that teaches a two-way CASE WHEN expression, pairing fixed hints with
 * three themed prompts over different schemas that all grade against one shared set of expected
 * rows. The plan also records which SQL keywords and operators the lesson draws on, and the
 * metadata places it in the conditional category.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter12_Conditional;

public sealed class Lesson61200_CaseSingleBranch : SqlLessonStrategyBase
{
    /// <summary>
    /// Expected output shared by every theme, with id 1 as the only row labeled 'expensive'. Each
    /// theme's seed data must keep ids 1-3 on the same sides of its threshold (budget 2000,
    /// hours_played 20, equipment_cost 2000), or its prompt and this table disagree.
    /// </summary>
    private static readonly object[][] Result =
    [
        [1, "expensive"], [2, "modest"], [3, "modest"]
    ];

    /// <summary>
    /// Hints are a fixed list, ordered from the idea to the exact syntax pattern.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "CASE lets you translate raw values into readable categories.",
        "Start with one condition and an else fallback; then project it as a normal column.",
        "Pattern: `CASE WHEN ... THEN ... ELSE ... END AS ...`."
    ];

    /// <summary>
    /// All three bindings name the columns id then category, matching the projection each prompt
    /// asks for, and reuse Result as the expected rows.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(Random rng) => new(
        Themes(
            (SqlTheme.Travel, Binding(
                Sql.Themes.TravelSchema.SchemaSql,
                Sql.Themes.TravelSchema.SeedSql,
                [
                    "Concept focus: binary categorization with CASE.",
                    "For trips with id 1-3, return `id` and a CASE expression aliased `category` returning 'expensive' when `budget >= 2000` and 'modest' otherwise. Order by `id` ASC.",
                    "Three rows."
                ],
                OrderedRows(["id", "category"], Result))),

            (SqlTheme.VideoGames, Binding(
                Sql.Themes.VideoGamesSchema.SchemaSql,
                Sql.Themes.VideoGamesSchema.SeedSql,
                [
                    "Concept focus: binary categorization with CASE.",
                    "For play sessions with id 1-3, return `id` and a CASE expression aliased `category` returning 'expensive' when `hours_played >= 20` and 'modest' otherwise. Order by `id` ASC.",
                    "Three rows."
                ],
                OrderedRows(["id", "category"], Result))),

            (SqlTheme.Animals, Binding(
                Sql.Themes.AnimalsSchema.SchemaSql,
                Sql.Themes.AnimalsSchema.SeedSql,
                [
                    "Concept focus: binary categorization with CASE.",
                    "For sightings with id 1-3, return `id` and a CASE expression aliased `category` returning 'expensive' when `equipment_cost >= 2000` and 'modest' otherwise. Order by `id` ASC.",
                    "Three rows."
                ],
                OrderedRows(["id", "category"], Result)))),
        SqlLessonIntroduced.Of(
            ["select"],
            ["from", "where", "order by", "as"],
            null,
            [">=", "<="],
            null,
            null,
            ["case"],
            null));

    /// <summary>
    /// The first value, 61200, matches the number in the class name.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        61200,
        "Pick a value with CASE WHEN",
        "Use conditional branching in SQL so result columns can express business meaning, not just raw values.",
        LessonCategory.SqlConditional,
        2,
        [61104],
        ["sql", "case-when"],
        4,
        [],
        LessonKind.Challenge,
        LessonGradingRuntime.DuckDbSql,
        59,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
