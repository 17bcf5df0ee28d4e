/*
 * Defines a SQL filtering lesson that teaches the `<>` operator and is graded on DuckDB. Metadata
 * identifies the lesson and points back to lesson 60200. Fixed hints and a plan with three themed
 * datasets give the learner guidance. Every theme checks its result against the same `Ids` list,
 * so each theme's seed data must leave the same sixteen ids once cancelled rows are removed.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter02_Filtering
{
    /// <summary>
    /// SQL 6.2.1 — WHERE with not equal <>: counterpart to SQL 6.2.0, using the not equal operator
    /// in the WHERE filter. Return trips whose status is not 'cancelled'.
    /// Answer: {1,2,3,4,5,6,7,8,9,10,11,12,13,14,16,17} (16 trips; 18 and 15 cancelled).
    /// </summary>
    public sealed class Lesson60201_WhereNotEquals : SqlLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(60201, "Filter with WHERE <>",
                "Use <> to exclude rows whose status equals 'cancelled'. This builds confidence for real-world SQL work.",
                LessonCategory.SqlFiltering, 1, new[] { 60200 }, new[] { "sql", "where", "inequality" }, 4,
                Runtime: LessonGradingRuntime.DuckDbSql);

        /// <summary>
        /// The expected answer: ids 1 to 17 without 15, plus no 18, because those are the cancelled
        /// rows. Every theme reuses this one array as its `id` result, so changing one theme's
        /// inserts means the others must still match it.
        /// </summary>
        private static readonly object[][] Ids = Chapter02Helpers.OneCol(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 16, 17);

        /// <summary>
        /// The hints ignore `rng`, so every seed gets the same three hints in the same order.
        /// </summary>
        protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
        {
            "Start with the core concept first, then shape the query around it.",
            "The 'not equal' operator in SQL is `<>` (or `!=` on most engines, but `<>` is the standard).",
            "Apply it to the `status` column to exclude only the cancelled rows."
        };

        /// <summary>
        /// Each theme binds its setup and insert scripts, three prompt lines and the expected `id`
        /// rows. The `Of` call lists select, from, where and the `&lt;&gt;` operator as the SQL
        /// this lesson covers.
        /// </summary>
        protected override SqlLessonPlan BuildSqlPlan(Random rng) => new SqlLessonPlan(Themes(
            (SqlTheme.Travel, Binding(
                Chapter02Helpers.TravelSetup, Chapter02Helpers.TravelInserts,
                new[]
                {
                    "Concept focus: apply this lesson's SQL pattern first.",
                    "Return the `id` of every trip whose `status` is not `cancelled`.",
                    "Sixteen trips remain after the filter."
                },
                Rows(new[] { "id" }, Ids), null, null)),
            (SqlTheme.VideoGames, Binding(
                Chapter02Helpers.VideoGameSetup, Chapter02Helpers.VideoGameInserts,
                new[]
                {
                    "Concept focus: apply this lesson's SQL pattern first.",
                    "Return the `id` of every play session whose `status` is not `cancelled`.",
                    "Sixteen sessions remain after the filter."
                },
                Rows(new[] { "id" }, Ids), null, null)),
            (SqlTheme.Animals, Binding(
                Chapter02Helpers.AnimalSetup, Chapter02Helpers.AnimalInserts,
                new[]
                {
                    "Concept focus: apply this lesson's SQL pattern first.",
                    "Return the `id` of every sighting whose `status` is not `cancelled`.",
                    "Sixteen sightings remain after the filter."
                },
                Rows(new[] { "id" }, Ids), null, null))),
            SqlLessonIntroduced.Of(new[] { "select" }, new[] { "from", "where" }, null, new[] { "<>" }, null, null, null, null),
            (IReadOnlyList<SqlLessonReference>)null, (IReadOnlyList<string>)null);
    }
}
