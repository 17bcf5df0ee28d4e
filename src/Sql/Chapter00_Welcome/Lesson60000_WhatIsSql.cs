/*
 * Declares the first lesson of the SQL welcome chapter as a tutorial. It supplies a fixed sequence
 * of text-only panels and a metadata record that places the lesson in the curriculum. None of its
 * panels carries a SQL snippet. The metadata gives it no prerequisites, so it is the entry point
 * that the later welcome lessons chain back to through their Prerequisites lists.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter00_Welcome
{
    /// <summary>
    /// What is SQL: text-only panels introducing the language.
    /// </summary>
    public sealed class Lesson60000_WhatIsSql : SqlLessonStrategyBase
    {
        /// <summary>
        /// Expression-bodied, so each call builds a fresh list of four panels in display order.
        /// Every panel uses the two-argument form: a title plus a Markdown-style body, with no code
        /// sample. The last panel only points the learner at Continue, which leads to lesson 60001
        /// as the next step.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        [
            new TutorialPanel(
                "A language for asking questions of data",
                "**SQL** — *Structured Query Language* — is the language relational databases speak. You write a sentence describing the rows and columns you want; the database figures out how to fetch them. That makes SQL feel different from languages like C# or Python, but the goal is familiar: give the computer a clear request."),
            new TutorialPanel(
                "Declarative, not procedural",
                "Unlike C# or Python, you don't loop and you don't tell SQL *how* to get the answer — you describe the answer and let the database planner choose the strategy. This is called **declarative** programming. It makes simple queries short, and it lets complex questions stay readable when you build them step by step."),
            new TutorialPanel(
                "Why this curriculum",
                "SQL is everywhere: travel dashboards, backend services, data science, game leaderboards, even spreadsheets. These lessons give you fluency the way the rest of SyleZa does: write something, press **Submit**, see what passed, fix what didn't, and move on. The next tutorial introduces the relational model — the mental picture every SQL query is built on top of."),
            new TutorialPanel(
                "Next",
                "Click **Continue** for a one-minute intro to the relational model."),
        ];

        /// <summary>
        /// An empty Prerequisites list with LessonNumber 1 makes this the first lesson, and Id
        /// 60000 is the value lesson 60001 lists as its prerequisite.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 60000,
            Title: "What is SQL?",
            Description: "Why SQL matters, and how it lets you ask clear questions of data.",
            Category: LessonCategory.SqlWelcome,
            Difficulty: 1,
            Prerequisites: [],
            Tags: ["sql", "tutorial", "welcome"],
            EstimatedMinutes: 4,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.DuckDbSql,
            LessonNumber: 1,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None
        );
    }
}
