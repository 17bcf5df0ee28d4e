/*
 * Defines a SQL filtering challenge on inverting a condition with NOT. It supplies fixed metadata,
 * three hints and a plan that binds three themed datasets. Each theme expects the same single `id`
 * column of nine rows.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter02_Filtering;

public sealed class Lesson60205_WhereNot : SqlLessonStrategyBase
{
    /// <summary>
    /// The list containing 60204 refers to another lesson by the same numeric id scheme used for
    /// this lesson's own id, 60205.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        60205,
        "Invert with NOT",
        "Use NOT to flip the meaning of a condition. This builds confidence for real-world SQL work.",
        LessonCategory.SqlFiltering,
        1,
        [60204],
        ["sql", "where", "not"],
        3,
        [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql,
        14,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The hints are a fixed list and do not depend on `rng`.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(System.Random rng) =>
        ["Start with the core concept first, then shape the query around it.",
         "Wrap the condition: `WHERE NOT (status = 'cancelled')`. The parentheses are optional once you're confident.",
         "`NOT x = y` and `x <> y` are equivalent for non-null values, but NOT is the more general inversion form."];

    /// <summary>
    /// All three themes share this one expected result: nine ids in a single column, matching the
    /// "Nine ... match" line in each prompt.
    /// </summary>
    private static readonly object[][] Ids = Chapter02Helpers.OneCol<int>(1, 2, 5, 6, 7, 8, 9, 10, 11);

    /// <summary>
    /// The setup, inserts and expected rows for each theme come from the helper class, so those
    /// inserts and `Ids` must agree.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(System.Random rng) => new(
        Themes(
            (SqlTheme.Travel, Binding(Chapter02Helpers.TravelSetup, Chapter02Helpers.TravelInserts,
                ["Concept focus: apply this lesson's SQL pattern first.", "Return the `id` of every traveler whose `home_country` is NOT `USA`.", "Nine travelers match."], Rows(["id"], Ids))),
            (SqlTheme.VideoGames, Binding(Chapter02Helpers.VideoGameSetup, Chapter02Helpers.VideoGameInserts,
                ["Concept focus: apply this lesson's SQL pattern first.", "Return the `id` of every player whose `region` is NOT `North America`.", "Nine players match."], Rows(["id"], Ids))),
            (SqlTheme.Animals, Binding(Chapter02Helpers.AnimalSetup, Chapter02Helpers.AnimalInserts,
                ["Concept focus: apply this lesson's SQL pattern first.", "Return the `id` of every researcher whose `home_country` is NOT `USA`.", "Nine researchers match."], Rows(["id"], Ids)))),
        Introduced: SqlLessonIntroduced.Of(
            statements: ["select"],
            clauses: ["from", "where"],
            operators: ["=", "not"]));
}
