/*
 * Declares the fifth welcome tutorial, which explains in five text-only panels what Submit does,
 * which grading modes lessons use, and why results differ between themes. Its metadata places it
 * after lesson 60003 as lesson number 5.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter00_Welcome
{
    /// <summary>
    /// How grading works — explains what happens on Submit and the validation
    /// strategies the lesson uses to grade your query.
    /// </summary>
    public sealed class Lesson60004_HowGradingWorks : SqlLessonStrategyBase
    {
        /// <summary>
        /// Each call returns a new list of five two-argument panels. The grading modes named in the
        /// second panel (exact ordered rows, unordered rows, row count, scalar value and column
        /// existence) appear only as text. Nothing in this class selects or configures a mode, so
        /// the wording has to be kept consistent with the grader by hand. The last panel hands off
        /// to Chapter 1.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        [
            new TutorialPanel(
                "Press Submit, get rows",
                "When you press **Submit**, the playground loads a fresh copy of your theme's database into an in-browser **DuckDB** instance, runs your query against it, and compares the result set to what the lesson expects. There's no penalty for failing — fix and resubmit as many times as you like."),
            new TutorialPanel(
                "Validation strategies",
                "Different lessons grade differently. Some require an **exact** result set in a specific order (after you learn `ORDER BY`). Others accept the same rows in any order. A few only care about the **row count**, or a single **scalar value**, or which **columns exist** in a table you created. Each lesson tells you which mode is in play."),
            new TutorialPanel(
                "Same query, three results",
                "Because each theme has different data, the *result rows* of the same query will look different across themes — but the *shape* (column count, column types, row count for the same filter) is the same. So if you switch themes mid-lesson, the lesson still grades the same SQL pattern, just against the active theme's seed."),
            new TutorialPanel(
                "Offline-friendly",
                "DuckDB runs entirely in your browser, so SQL lessons work without an internet connection once the DuckDB WASM module is cached. You can preload it from **Settings -> Offline** before going somewhere with no signal."),
            new TutorialPanel(
                "On to Chapter 1",
                "That's everything you need to know. Click **Continue** to start writing your first `SELECT` queries."),
        ];

        /// <summary>
        /// Runtime is DuckDbSql, as in every welcome lesson, which matches the in-browser DuckDB
        /// the panels describe. Prerequisites [60003] continues the chain that starts at lesson
        /// 60000, which has no prerequisites.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 60004,
            Title: "How grading works",
            Description: "What happens when you press Submit, and how the result panel reads.",
            Category: LessonCategory.SqlWelcome,
            Difficulty: 1,
            Prerequisites: [60003],
            Tags: ["sql", "tutorial", "grading"],
            EstimatedMinutes: 4,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.DuckDbSql,
            LessonNumber: 5,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None
        );
    }
}
