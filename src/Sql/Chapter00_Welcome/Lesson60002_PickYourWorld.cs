/*
 * Declares the third welcome tutorial, which introduces the three themed datasets the SQL track
 * offers (Travel, Video Games and Animals) and explains how to switch between them. Its five
 * panels are plain text. Its metadata places it after lesson 60001 as lesson number 3, and lesson
 * 60003 depends on it next.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter00_Welcome
{
    /// <summary>
    /// Curriculum hub — explains the three themed schemas
    /// (Travel, Video Games, Animals) before the lessons that query them.
    /// </summary>
    public sealed class Lesson60002_PickYourWorld : SqlLessonStrategyBase
    {
        /// <summary>
        /// Each call returns a new five-panel list: one panel stating that the themes share the
        /// same structure, one panel per theme naming its tables, and a closing panel on switching
        /// themes. The table names are written out by hand in the body strings and nothing here
        /// derives them from a schema, so they have to be kept in step with the names shown in
        /// lesson 60003.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        [
            new TutorialPanel(
                "Three worlds, same SQL",
                "SQL is a language for asking questions about data. The questions are more fun when the data is about something you actually care about. Every lesson in this track ships **three themed databases** — Travel, Video Games, and Animals — and they're structurally identical. Same number of tables, same shapes, same relationships. Only the names and stories differ. Pick the one you like; switch any time."),
            new TutorialPanel(
                "Travel — the default",
                "Travelers explore destinations on trips, sponsored by organizations, with categorized interests. The default world — it's SyleZa's core identity. Tables: `travelers`, `destinations`, `trips`, `activities`, `sponsors`, `interests`, and the junction tables that link them together."),
            new TutorialPanel(
                "Video Games — for the players",
                "Players log time on games inspired by real titles and esports history. Tables: `players`, `games`, `play_sessions`, `achievements`, `teams`, `genres`. Same shape as Travel — every lesson question is the same SQL pattern, only the field names change."),
            new TutorialPanel(
                "Animals — for the wildlife folk",
                "Researchers log sightings of species in the field, supported by sanctuaries. Tables: `researchers`, `species`, `sightings`, `behaviors`, `sanctuaries`, `traits`. The same nine tables with the same relationships — just translated into the wildlife domain."),
            new TutorialPanel(
                "Switching themes",
                "Use the **theme picker** in the SQL runner toolbar (top right of the editor) to change worlds. Your progress on each lesson is shared across themes — completing Lesson 1.1 in Travel also marks it complete if you switch to Video Games. You can set your default theme in **Settings -> SQL** so new lessons open in the world you prefer."),
        ];

        /// <summary>
        /// The description repeats the panels' point that the SQL pattern is the same in every
        /// world. Tags include "themes", and EstimatedMinutes is 5, one more than lessons 60000 and
        /// 60001.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 60002,
            Title: "Pick your world",
            Description: "Travel, Video Games, or Animals — the SQL pattern is identical; the data is yours to choose.",
            Category: LessonCategory.SqlWelcome,
            Difficulty: 1,
            Prerequisites: [60001],
            Tags: ["sql", "tutorial", "themes"],
            EstimatedMinutes: 5,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.DuckDbSql,
            LessonNumber: 3,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None
        );
    }
}
