/*
 * Declares the fourth welcome tutorial, a side-by-side tour of the nine-table shape shared by all
 * three themes. Unlike the other welcome lessons, it also overrides TutorialIntroduced. Several of
 * its panels carry SQL code samples, one query per theme, so the learner sees the same pattern run
 * against travelers, players and researchers. Its metadata chains it after lesson 60002 and before
 * lesson 60004.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter00_Welcome
{
    /// <summary>
    /// Schema tour — shows how the nine tables map onto each theme.
    /// </summary>
    public sealed class Lesson60003_SchemaTour : SqlLessonStrategyBase
    {
        /// <summary>
        /// Passes two keyword lists to SqlLessonIntroduced.Of, with "select" in the first and
        /// "from" and "*" in the second. These are the same tokens the code samples below use, as
        /// in SELECT * FROM travelers. Among the five welcome lessons, this is the only one that
        /// overrides this member.
        /// </summary>
        protected override SqlLessonIntroduced TutorialIntroduced =>
            SqlLessonIntroduced.Of(["select"], ["from", "*"]);

        /// <summary>
        /// Builds six panels per call. The second, third and fourth panels use the four-argument
        /// form, which adds a code string and the language tag "sql". Within each snippet, \n line
        /// breaks and -- comment headers let one block show all three themes. The fourth panel's
        /// snippet consists only of -- comment lines listing each event table's columns. The last
        /// panel names WHERE, JOIN, GROUP BY and ORDER BY as later topics and sends the learner on
        /// to the grading tour.
        /// </summary>
        protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        [
            new TutorialPanel(
                "Nine tables, three themes",
                "Every theme has the same nine tables and the same relationships between them. There's a main **person** table, a main **thing** table, an **event** table linking the two, plus **organizations**, **categories**, and the junction tables that tie everything together. Read each panel to see how the same shape maps to your theme."),
            new TutorialPanel(
                "The 'person' table",
                "Travel calls them `travelers`. Video Games calls them `players`. Animals calls them `researchers`. Same columns: `id`, `first_name`, `last_name`, plus a contact field (`email` / `gamertag` / `email`), `birth_date`, a region (`home_country` / `region` / `home_country`), and `joined_date`.",
                "-- Travel\nSELECT * FROM travelers;\n\n-- Video Games\nSELECT * FROM players;\n\n-- Animals\nSELECT * FROM researchers;",
                "sql"),
            new TutorialPanel(
                "The 'thing' table",
                "What the person interacts with. Travel: `destinations` (with `country_code`, `city`, `region`, `avg_daily_cost`). Video Games: `games` (with `platform`, `title`, `studio`, `price`). Animals: `species` (with `class_code`, `common_name`, `family`, `conservation_cost`). Twelve rows in every theme.",
                "-- Travel\nSELECT city, region FROM destinations;\n\n-- Video Games\nSELECT title, studio FROM games;\n\n-- Animals\nSELECT common_name, family FROM species;",
                "sql"),
            new TutorialPanel(
                "The 'event' table",
                "The link between a person and a thing, with dates and a status. Travel: `trips`. Video Games: `play_sessions`. Animals: `sightings`. Has a foreign key to the person and another to the thing — this is the table you'll join through more than any other.",
                "-- All three follow the same shape:\n--   trips(traveler_id, destination_id, start_date, end_date, status, budget)\n--   play_sessions(player_id, game_id, start_date, end_date, status, hours_played)\n--   sightings(researcher_id, species_id, sighting_date, end_date, status, equipment_cost)",
                "sql"),
            new TutorialPanel(
                "The rest of the schema",
                "Each theme also ships:\n\n* a **sub-thing** table for finer-grained activities (`activities` / `achievements` / `behaviors`)\n* an **event-subthing junction** for ratings & notes (`trip_activities` / `session_achievements` / `sighting_behaviors`)\n* an **organization** table (`sponsors` / `teams` / `sanctuaries`) and its **person-org junction** (`sponsorships` / `team_memberships` / `field_assignments`)\n* a **category** table (`interests` / `genres` / `traits`) and its **person-category junction** (`traveler_interests` / `player_genres` / `researcher_specialties`)"),
            new TutorialPanel(
                "How a query reads",
                "Every query you write in this track follows the same shape: `SELECT <columns> FROM <table>`, sometimes followed by `WHERE`, `JOIN`, `GROUP BY`, `ORDER BY`. The Chapter 1 lessons start with just `SELECT` and `FROM`. Click **Continue** for the grading tour, then you'll write your first real query."),
        ];

        /// <summary>
        /// EstimatedMinutes is 6, the highest in the chapter, which fits with this lesson having
        /// the most panels of the five.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 60003,
            Title: "The schema, three ways",
            Description: "A side-by-side tour of the nine tables you'll query — same shape in every theme.",
            Category: LessonCategory.SqlWelcome,
            Difficulty: 1,
            Prerequisites: [60002],
            Tags: ["sql", "tutorial", "schema"],
            EstimatedMinutes: 6,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.DuckDbSql,
            LessonNumber: 4,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None
        );
    }
}
