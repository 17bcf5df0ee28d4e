
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter15_Analytics;

public sealed class Lesson61500_OverWindow : SqlLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 61500,
        Title: "Aggregate over a window",
        Description: "Use your first window to keep row detail while still seeing the table-wide total for context.",
        Category: LessonCategory.SqlAnalytics,
        Difficulty: 3,
        Prerequisites: new[] { 61403 },
        Tags: new[] { "sql", "window", "over" },
        EstimatedMinutes: 5,
        Array.Empty<string>(),
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql,
        71,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Each expected row pairs an id with a total of 3L, since the prompts ask only for ids 1-3
    /// and the window counts the rows left after the WHERE filter. The total
    /// is a long (3L), not an int, to match the value type the grader reads back.
    /// </summary>
    private static readonly object[][] Result =
    {
        new object[] { 1, 3L },
        new object[] { 2, 3L },
        new object[] { 3, 3L }
    };

    /// <summary>
    /// The hints are fixed text, so rng is not used.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Window functions let you add summary context without collapsing rows like GROUP BY does.",
        "Use an empty window to compute one table-level total that repeats on each row.",
        "Pattern: aggregate function followed by `OVER ()`."
    };

    protected override SqlLessonPlan BuildSqlPlan(Random rng)
    {
        // All three themes share one expected result, so each sample data set must yield the same
        // ids and the same total of 3.
        var themes = Themes(
            (SqlTheme.Travel, Binding(
                Sql.Themes.TravelSchema.SchemaSql,
                Sql.Themes.TravelSchema.SeedSql,
                new[]
                {
                    "Concept focus: window aggregate over all rows.",
                    "For travelers with id 1-3, return `id` and `COUNT(*) OVER ()` aliased `total`. Order by `id` ASC.",
                    "Three rows; the total is the same on every row."
                },
                OrderedRows(new[] { "id", "total" }, Result))),
            (SqlTheme.VideoGames, Binding(
                Sql.Themes.VideoGamesSchema.SchemaSql,
                Sql.Themes.VideoGamesSchema.SeedSql,
                new[]
                {
                    "Concept focus: window aggregate over all rows.",
                    "For players with id 1-3, return `id` and `COUNT(*) OVER ()` aliased `total`. Order by `id` ASC.",
                    "Three rows; the total is the same on every row."
                },
                OrderedRows(new[] { "id", "total" }, Result))),
            (SqlTheme.Animals, Binding(
                Sql.Themes.AnimalsSchema.SchemaSql,
                Sql.Themes.AnimalsSchema.SeedSql,
                new[]
                {
                    "Concept focus: window aggregate over all rows.",
                    "For researchers with id 1-3, return `id` and `COUNT(*) OVER ()` aliased `total`. Order by `id` ASC.",
                    "Three rows; the total is the same on every row."
                },
                OrderedRows(new[] { "id", "total" }, Result))));

        // The constructs listed here appear to be the only ones the lesson introduces. A correct
        // answer, such as the '<=' range on id, should stay within them.
        return new SqlLessonPlan(
            themes,
            SqlLessonIntroduced.Of(
                new[] { "select" },
                new[] { "from", "where", "order by", "as" },
                operators: new[] { "<=" },
                aggregates: new[] { "count" },
                windowFunctions: new[] { "over" }));
    }
}
