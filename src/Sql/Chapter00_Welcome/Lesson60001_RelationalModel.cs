/*
 * Declares the second welcome tutorial, which explains tables, primary keys and foreign keys in
 * four text-only panels. Its metadata links it after lesson 60000 and before lesson 60002. Like
 * the other welcome lessons, it names the DuckDB SQL runtime in its metadata.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter00_Welcome
{
    /// <summary>
    /// Relational model tutorial: tables, primary keys and foreign keys.
    /// </summary>
    public sealed class Lesson60001_RelationalModel : SqlLessonStrategyBase
    {
        /// <summary>
        /// Builds a new list of four two-argument panels on every call, in the order table, primary
        /// key, foreign key, next steps. The SQL in the last panel's body is prose inside
        /// backticks, not a separate code panel.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        [
            new TutorialPanel(
                "Tables hold rows of columns",
                "A **table** is a named grid. Each row is a record. Each column is a typed field on every record (`INTEGER`, `VARCHAR`, `DATE`, etc). A database is just a collection of tables — everything else you'll learn, from filters to joins to aggregates, is built on top of that simple grid idea."),
            new TutorialPanel(
                "Primary keys",
                "One column (or a small group) in every table uniquely identifies each row. That's the **primary key** — usually called `id`. The database guarantees no two rows share a primary key, and queries use it as the row's stable handle."),
            new TutorialPanel(
                "Foreign keys connect tables",
                "When one table references another — \"this trip belongs to traveler 42\" — the column that holds the reference is called a **foreign key**. The whole point of the relational model is that you can follow those links instead of copying the same data into every table."),
            new TutorialPanel(
                "Where you go from here",
                "Every SQL question you write — from `SELECT * FROM users` to a six-CTE analytics report — is some combination of choosing rows, picking columns, joining tables, grouping, and ordering. We'll teach them one at a time. Click **Continue** to pick your world."),
        ];

        /// <summary>
        /// Prerequisites [60000] and LessonNumber 2 keep the chain in step, since both the Id and
        /// the number advance by one from the previous lesson. Lesson 60002 in turn lists 60001 as
        /// its prerequisite, and Difficulty stays at 1 across the whole chapter.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 60001,
            Title: "The relational model",
            Description: "Tables, rows, columns, and keys: the map behind every SQL query.",
            Category: LessonCategory.SqlWelcome,
            Difficulty: 1,
            Prerequisites: [60000],
            Tags: ["sql", "tutorial", "model"],
            EstimatedMinutes: 4,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.DuckDbSql,
            LessonNumber: 2,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None
        );
    }
}
