/*
 * Defines a one-step SQL lesson in which the learner returns every row and column of a single
 * table, offered in three interchangeable themes. Each theme pairs a schema script, which drops
 * and recreates nine related tables, with a seed script that fills them. The plan builder binds
 * each pair to its own prompts and a count of twelve, and pins the statement and clauses the
 * lesson introduces. The hints and metadata are fixed values, and neither builder reads its Random
 * argument, so every call yields the same content. The twelve-row figure appears in one hint and
 * in all three bindings, so it must change together with the seed data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter01_Select;

// SELECT * — every row, every column.
public sealed class Lesson60100_SelectStar : SqlLessonStrategyBase
{
    /// <summary>
    /// Schema script for the travel theme, run before its seed data. Tables are dropped
    /// child-first: traveler_interests before interests and travelers, trip_activities before trips
    /// and activities. The REFERENCES clauses would otherwise leave a parent table still referenced
    /// while it is being dropped. Tables are then created parent-first, so each foreign key names a
    /// table that already exists. Both join tables use a composite primary key, so a repeated pair
    /// such as trip 1 with activity 1 would be rejected. A new table must go into both lists in the
    /// matching position: at the top of the drops if it is a child, or before its children among
    /// the creates.
    /// </summary>
    private const string TravelSchemaBody =
        "DROP TABLE IF EXISTS traveler_interests;\n" +
        "DROP TABLE IF EXISTS interests;\n" +
        "DROP TABLE IF EXISTS sponsorships;\n" +
        "DROP TABLE IF EXISTS sponsors;\n" +
        "DROP TABLE IF EXISTS trip_activities;\n" +
        "DROP TABLE IF EXISTS activities;\n" +
        "DROP TABLE IF EXISTS trips;\n" +
        "DROP TABLE IF EXISTS destinations;\n" +
        "DROP TABLE IF EXISTS travelers;\n" +
        "\n" +
        "CREATE TABLE travelers (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    first_name VARCHAR NOT NULL,\n" +
        "    last_name VARCHAR NOT NULL,\n" +
        "    email VARCHAR NOT NULL,\n" +
        "    birth_date DATE,\n" +
        "    home_country VARCHAR NOT NULL,\n" +
        "    joined_date DATE NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE destinations (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    country_code VARCHAR NOT NULL,\n" +
        "    city VARCHAR NOT NULL,\n" +
        "    region VARCHAR NOT NULL,\n" +
        "    description VARCHAR,\n" +
        "    avg_daily_cost DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE trips (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    traveler_id INTEGER NOT NULL REFERENCES travelers(id),\n" +
        "    destination_id INTEGER NOT NULL REFERENCES destinations(id),\n" +
        "    start_date DATE NOT NULL,\n" +
        "    end_date DATE,\n" +
        "    status VARCHAR NOT NULL,\n" +
        "    budget DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE activities (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    destination_id INTEGER NOT NULL REFERENCES destinations(id),\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    category VARCHAR NOT NULL,\n" +
        "    difficulty INTEGER NOT NULL,\n" +
        "    cost DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE trip_activities (\n" +
        "    trip_id INTEGER NOT NULL REFERENCES trips(id),\n" +
        "    activity_id INTEGER NOT NULL REFERENCES activities(id),\n" +
        "    rating INTEGER,\n" +
        "    notes VARCHAR,\n" +
        "    PRIMARY KEY (trip_id, activity_id)\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE sponsors (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    organization VARCHAR NOT NULL,\n" +
        "    donation_total DECIMAL(12, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE sponsorships (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    sponsor_id INTEGER NOT NULL REFERENCES sponsors(id),\n" +
        "    traveler_id INTEGER NOT NULL REFERENCES travelers(id),\n" +
        "    amount DECIMAL(10, 2) NOT NULL,\n" +
        "    sponsored_date DATE NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE interests (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    category VARCHAR NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE traveler_interests (\n" +
        "    traveler_id INTEGER NOT NULL REFERENCES travelers(id),\n" +
        "    interest_id INTEGER NOT NULL REFERENCES interests(id),\n" +
        "    rating INTEGER NOT NULL,\n" +
        "    PRIMARY KEY (traveler_id, interest_id)\n" +
        ");";

    /// <summary>
    /// Seed rows for the travel schema, inserted in the same parent-first order as the CREATE
    /// statements so every referenced id exists when a child row arrives. The VALUES lists are
    /// positional, so they must follow the declared column order, and a new column means editing
    /// every tuple. Travelers has exactly 12 rows, the table this lesson queries, which is what
    /// Count(12) and the hint's twelve depend on. The other tables hold 10 destinations, 18 trips,
    /// 8 activities, 15 trip_activities, 5 sponsors, 8 sponsorships, 6 interests and 14
    /// traveler_interests. Active trips leave end_date NULL, and trip_activities row (17, 4) has
    /// NULL rating and notes.
    /// </summary>
    private const string TravelSeedData =
        "INSERT INTO travelers VALUES\n" +
        "    (1,  'Ada',      'Lovelace',   'ada@syleza.example',      DATE '1985-12-10', 'Japan',   DATE '2019-04-12'),\n" +
        "    (2,  'Grace',    'Hopper',     'grace@syleza.example',    DATE '1990-09-09', 'Japan',   DATE '2019-08-03'),\n" +
        "    (3,  'Alan',     'Turing',     'alan@syleza.example',     DATE '1988-06-23', 'USA',     DATE '2020-01-15'),\n" +
        "    (4,  'Linus',    'Torvalds',   'linus@syleza.example',    DATE '1995-12-28', 'USA',     DATE '2020-05-22'),\n" +
        "    (5,  'Margaret', 'Hamilton',   'margaret@syleza.example', DATE '1992-08-17', 'Kenya',   DATE '2021-03-08'),\n" +
        "    (6,  'Dennis',   'Ritchie',    'dennis@syleza.example',   DATE '1987-09-09', 'Kenya',   DATE '2021-07-19'),\n" +
        "    (7,  'Anders',   'Hejlsberg',  'anders@syleza.example',   DATE '1983-12-02', 'Japan',   DATE '2022-02-14'),\n" +
        "    (8,  'Brendan',  'Eich',       'brendan@syleza.example', DATE '1991-07-04', 'Brazil',   DATE '2022-06-30'),\n" +
        "    (9,  'Guido',    'vanRossum',  'guido@syleza.example',    DATE '1989-01-31', 'Brazil',  DATE '2022-09-11'),\n" +
        "    (10, 'Yukihiro', 'Matsumoto',  'yukihiro@syleza.example', DATE '1994-04-14', 'Japan',   DATE '2023-01-05'),\n" +
        "    (11, 'Ken',      'Thompson',   'ken@syleza.example',      DATE '1986-02-04', 'Iceland', DATE '2023-04-18'),\n" +
        "    (12, 'Rob',      'Pike',       'rob@syleza.example',      DATE '1993-10-25', 'USA',     DATE '2023-07-22');\n" +
        "\n" +
        "INSERT INTO destinations VALUES\n" +
        "    (1,  'JPN', 'Tokyo',          'Asia',          'Bustling metropolis with neon and tradition', 220.00),\n" +
        "    (2,  'JPN', 'Kyoto',          'Asia',          'Ancient temples and gardens',                 200.00),\n" +
        "    (3,  'NPL', 'Kathmandu',      'Asia',          'Roof of the world, gateway to the Himalayas', 90.00),\n" +
        "    (4,  'USA', 'Boston',         'North America', 'Historic East Coast harbour city',            180.00),\n" +
        "    (5,  'USA', 'San Francisco',  'North America', 'Bay Area gateway to redwoods and tech',       250.00),\n" +
        "    (6,  'KEN', 'Nairobi',        'Africa',        'Gateway to the great savanna safaris',        120.00),\n" +
        "    (7,  'EGY', 'Cairo',          'Africa',        'Pyramids and the Nile',                       100.00),\n" +
        "    (8,  'BRA', 'Rio de Janeiro', 'South America', 'Beachfront wonder with mountain views',       160.00),\n" +
        "    (9,  'PER', 'Lima',           'South America', 'Coastal gateway to the Andes',                110.00),\n" +
        "    (10, 'ISL', 'Reykjavik',      'Europe',        'Northern lights and volcanic landscapes',     250.00);\n" +
        "\n" +
        "INSERT INTO trips VALUES\n" +
        "    (1,  1,  1,  DATE '2023-03-15', DATE '2023-03-25', 'complete',  2200.00),\n" +
        "    (2,  1,  6,  DATE '2024-01-10', DATE '2024-01-22', 'complete',  1450.00),\n" +
        "    (3,  2,  3,  DATE '2023-05-01', DATE '2023-05-15', 'complete',  1300.00),\n" +
        "    (4,  2,  10, DATE '2024-06-12', NULL,              'active',    2700.00),\n" +
        "    (5,  3,  4,  DATE '2023-07-08', DATE '2023-07-14', 'complete',  1100.00),\n" +
        "    (6,  3,  8,  DATE '2024-02-20', DATE '2024-03-02', 'complete',  1700.00),\n" +
        "    (7,  4,  5,  DATE '2024-04-01', DATE '2024-04-10', 'complete',  2400.00),\n" +
        "    (8,  5,  6,  DATE '2024-08-15', NULL,              'active',    1200.00),\n" +
        "    (9,  6,  7,  DATE '2023-11-02', DATE '2023-11-12', 'complete',  1000.00),\n" +
        "    (10, 7,  2,  DATE '2024-03-22', DATE '2024-04-02', 'complete',  2000.00),\n" +
        "    (11, 8,  9,  DATE '2024-05-05', DATE '2024-05-13', 'complete',  900.00),\n" +
        "    (12, 8,  8,  DATE '2024-09-01', NULL,              'active',    1500.00),\n" +
        "    (13, 9,  10, DATE '2023-12-18', DATE '2023-12-30', 'complete',  2800.00),\n" +
        "    (14, 10, 1,  DATE '2024-07-04', NULL,              'active',    2100.00),\n" +
        "    (15, 11, 5,  DATE '2024-02-14', DATE '2024-02-21', 'cancelled', 2200.00),\n" +
        "    (16, 12, 3,  DATE '2023-08-09', DATE '2023-08-20', 'complete',  1200.00),\n" +
        "    (17, 12, 7,  DATE '2024-10-01', NULL,              'active',    1100.00),\n" +
        "    (18, 4,  1,  DATE '2023-06-01', DATE '2023-06-10', 'cancelled', 2300.00);\n" +
        "\n" +
        "INSERT INTO activities VALUES\n" +
        "    (1, 1,  'Sushi tasting tour',   'Culinary', 1, 80.00),\n" +
        "    (2, 1,  'Robot cafe visit',     'Cultural', 1, 30.00),\n" +
        "    (3, 3,  'Everest base trek',    'Adventure', 5, 450.00),\n" +
        "    (4, 6,  'Maasai Mara safari',   'Wildlife', 3, 320.00),\n" +
        "    (5, 8,  'Sugarloaf cable car',  'Sightseeing', 2, 60.00),\n" +
        "    (6, 10, 'Glacier hike',         'Adventure', 4, 280.00),\n" +
        "    (7, 5,  'Golden Gate cycling',  'Active',   2, 45.00),\n" +
        "    (8, 2,  'Bamboo grove walk',    'Cultural', 1, 25.00);\n" +
        "\n" +
        "INSERT INTO trip_activities VALUES\n" +
        "    (1,  1, 5, 'Best meal of my life'),\n" +
        "    (1,  2, 4, NULL),\n" +
        "    (2,  4, 5, 'Saw the great migration'),\n" +
        "    (3,  3, 5, 'Tough but unforgettable'),\n" +
        "    (3,  8, 4, NULL),\n" +
        "    (5,  7, 3, NULL),\n" +
        "    (6,  5, 4, 'Great views'),\n" +
        "    (7,  7, 5, 'Loved every mile'),\n" +
        "    (9,  4, 4, NULL),\n" +
        "    (10, 8, 5, 'Magical'),\n" +
        "    (13, 6, 5, 'Highlight of the trip'),\n" +
        "    (14, 1, 4, NULL),\n" +
        "    (14, 2, 3, NULL),\n" +
        "    (16, 3, 4, 'Tough conditions'),\n" +
        "    (17, 4, NULL, NULL);\n" +
        "\n" +
        "INSERT INTO sponsors VALUES\n" +
        "    (1, 'Aurora Foundation',    'Aurora Foundation Trust',  45000.00),\n" +
        "    (2, 'Pinnacle Logistics',   'Pinnacle Holdings',        28000.00),\n" +
        "    (3, 'Greenleaf Coffee Co',  'Greenleaf Coffee Co',      19500.00),\n" +
        "    (4, 'Saffron Microfinance', 'Saffron Group',            33000.00),\n" +
        "    (5, 'Westwind Energy',      'Westwind Energy Corp',     52000.00);\n" +
        "\n" +
        "INSERT INTO sponsorships VALUES\n" +
        "    (1, 1, 1,  3500.00, DATE '2023-02-10'),\n" +
        "    (2, 1, 5,  4200.00, DATE '2023-10-12'),\n" +
        "    (3, 2, 3,  2200.00, DATE '2023-06-20'),\n" +
        "    (4, 3, 8,  1500.00, DATE '2024-03-15'),\n" +
        "    (5, 4, 6,  2800.00, DATE '2023-09-30'),\n" +
        "    (6, 4, 11, 4500.00, DATE '2024-01-15'),\n" +
        "    (7, 5, 2,  5000.00, DATE '2024-05-22'),\n" +
        "    (8, 5, 9,  3700.00, DATE '2023-11-08');\n" +
        "\n" +
        "INSERT INTO interests VALUES\n" +
        "    (1, 'Hiking',       'Outdoor'),\n" +
        "    (2, 'Photography',  'Creative'),\n" +
        "    (3, 'Local Cuisine','Culinary'),\n" +
        "    (4, 'Wildlife',     'Outdoor'),\n" +
        "    (5, 'History',      'Cultural'),\n" +
        "    (6, 'Language',     'Cultural');\n" +
        "\n" +
        "INSERT INTO traveler_interests VALUES\n" +
        "    (1,  3, 5),\n" +
        "    (1,  5, 4),\n" +
        "    (2,  1, 5),\n" +
        "    (2,  4, 4),\n" +
        "    (3,  2, 5),\n" +
        "    (4,  1, 4),\n" +
        "    (5,  4, 5),\n" +
        "    (5,  6, 3),\n" +
        "    (6,  3, 5),\n" +
        "    (7,  5, 5),\n" +
        "    (8,  3, 4),\n" +
        "    (9,  2, 5),\n" +
        "    (10, 5, 4),\n" +
        "    (11, 1, 5);";

    /// <summary>
    /// Schema script for the video-games theme, with the same nine-table layout as the travel
    /// script under different names. Players and games are the two parents of play_sessions.
    /// Achievements hang off games, and session_achievements joins sessions to achievements under a
    /// composite key. Teams and team_memberships pair up, as do genres and player_genres. The drop
    /// list runs child-first and the create list parent-first, for the same foreign-key reason as
    /// the travel script, so the whole script can be re-run over a database that already holds
    /// these tables. Nullable columns are limited to birth_date, description, end_date, and the
    /// rating and notes of session_achievements.
    /// </summary>
    private const string VideoGamesSchemaBody =
        "DROP TABLE IF EXISTS player_genres;\n" +
        "DROP TABLE IF EXISTS genres;\n" +
        "DROP TABLE IF EXISTS team_memberships;\n" +
        "DROP TABLE IF EXISTS teams;\n" +
        "DROP TABLE IF EXISTS session_achievements;\n" +
        "DROP TABLE IF EXISTS achievements;\n" +
        "DROP TABLE IF EXISTS play_sessions;\n" +
        "DROP TABLE IF EXISTS games;\n" +
        "DROP TABLE IF EXISTS players;\n" +
        "\n" +
        "CREATE TABLE players (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    first_name VARCHAR NOT NULL,\n" +
        "    last_name VARCHAR NOT NULL,\n" +
        "    gamertag VARCHAR NOT NULL,\n" +
        "    birth_date DATE,\n" +
        "    region VARCHAR NOT NULL,\n" +
        "    joined_date DATE NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE games (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    platform VARCHAR NOT NULL,\n" +
        "    title VARCHAR NOT NULL,\n" +
        "    studio VARCHAR NOT NULL,\n" +
        "    description VARCHAR,\n" +
        "    price DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE play_sessions (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    player_id INTEGER NOT NULL REFERENCES players(id),\n" +
        "    game_id INTEGER NOT NULL REFERENCES games(id),\n" +
        "    start_date DATE NOT NULL,\n" +
        "    end_date DATE,\n" +
        "    status VARCHAR NOT NULL,\n" +
        "    hours_played DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE achievements (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    game_id INTEGER NOT NULL REFERENCES games(id),\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    category VARCHAR NOT NULL,\n" +
        "    difficulty INTEGER NOT NULL,\n" +
        "    points DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE session_achievements (\n" +
        "    session_id INTEGER NOT NULL REFERENCES play_sessions(id),\n" +
        "    achievement_id INTEGER NOT NULL REFERENCES achievements(id),\n" +
        "    rating INTEGER,\n" +
        "    notes VARCHAR,\n" +
        "    PRIMARY KEY (session_id, achievement_id)\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE teams (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    organization VARCHAR NOT NULL,\n" +
        "    total_winnings DECIMAL(12, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE team_memberships (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    team_id INTEGER NOT NULL REFERENCES teams(id),\n" +
        "    player_id INTEGER NOT NULL REFERENCES players(id),\n" +
        "    salary DECIMAL(10, 2) NOT NULL,\n" +
        "    joined_date DATE NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE genres (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    category VARCHAR NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE player_genres (\n" +
        "    player_id INTEGER NOT NULL REFERENCES players(id),\n" +
        "    genre_id INTEGER NOT NULL REFERENCES genres(id),\n" +
        "    rating INTEGER NOT NULL,\n" +
        "    PRIMARY KEY (player_id, genre_id)\n" +
        ");";

    /// <summary>
    /// Seed rows for the video-games schema, following the travel seed row for row. It uses the
    /// same ids, the same foreign-key pairs, the same statuses and the same positions for NULL, so
    /// the three themes match in shape. Players has 12 rows, matching this lesson's expected count.
    /// The hours_played values are the travel budgets divided by 100: trip 1's 2200.00 becomes
    /// session 1's 22.00, and 1450.00 becomes 14.50. They therefore fit DECIMAL(10, 2) without
    /// rounding. The session_achievements and player_genres pairs repeat the travel pairs, which
    /// were checked to be unique, so the composite keys accept every row.
    /// </summary>
    private const string VideoGamesSeedData =
        "INSERT INTO players VALUES\n" +
        "    (1,  'Ada',      'Lovelace',   'AdaTheAce',       DATE '1985-12-10', 'Asia',           DATE '2019-04-12'),\n" +
        "    (2,  'Grace',    'Hopper',     'GraceGG',         DATE '1990-09-09', 'Asia',           DATE '2019-08-03'),\n" +
        "    (3,  'Alan',     'Turing',     'TuringTactical',  DATE '1988-06-23', 'North America',  DATE '2020-01-15'),\n" +
        "    (4,  'Linus',    'Torvalds',   'LinusLazer',      DATE '1995-12-28', 'North America',  DATE '2020-05-22'),\n" +
        "    (5,  'Margaret', 'Hamilton',   'CodeQueenM',      DATE '1992-08-17', 'Africa',         DATE '2021-03-08'),\n" +
        "    (6,  'Dennis',   'Ritchie',    'DennisDash',      DATE '1987-09-09', 'Africa',         DATE '2021-07-19'),\n" +
        "    (7,  'Anders',   'Hejlsberg',  'AndersArcade',    DATE '1983-12-02', 'Asia',           DATE '2022-02-14'),\n" +
        "    (8,  'Brendan',  'Eich',       'BrendanBlitz',    DATE '1991-07-04', 'South America',  DATE '2022-06-30'),\n" +
        "    (9,  'Guido',    'vanRossum',  'GuidoGameOver',   DATE '1989-01-31', 'South America',  DATE '2022-09-11'),\n" +
        "    (10, 'Yukihiro', 'Matsumoto',  'YukiYotta',       DATE '1994-04-14', 'Asia',           DATE '2023-01-05'),\n" +
        "    (11, 'Ken',      'Thompson',   'KenKombo',        DATE '1986-02-04', 'Europe',         DATE '2023-04-18'),\n" +
        "    (12, 'Rob',      'Pike',       'RobRogue',        DATE '1993-10-25', 'North America',  DATE '2023-07-22');\n" +
        "\n" +
        "INSERT INTO games VALUES\n" +
        "    (1,  'PC',      'Pixel Quest',   'Indie Studios',     'Retro pixel-art platformer with secrets',     19.99),\n" +
        "    (2,  'PC',      'Lantern Path',  'Indie Studios',     'Story-driven puzzle adventure',                29.99),\n" +
        "    (3,  'Mobile',  'Tap Cascade',   'Indie Studios',     'Puzzle cascade with combos',                    4.99),\n" +
        "    (4,  'Console', 'Galaxy Drift',  'Stardust Games',    'Arcade-feel space racer',                      24.99),\n" +
        "    (5,  'PC',      'Soundwave',     'Stardust Games',    'Rhythm and music game',                        14.99),\n" +
        "    (6,  'Mobile',  'Sky Patrol',    'Quickplay',         'Tower defense with daily challenges',           7.99),\n" +
        "    (7,  'Mobile',  'Tide Pool',     'Quickplay',         'Relaxing ocean simulator',                      3.99),\n" +
        "    (8,  'PC',      'Forest Run',    'Greenleaf Studio',  'Open-world survival',                          34.99),\n" +
        "    (9,  'Console', 'Iron Frontier', 'Greenleaf Studio',  'First-person campaign in alternate history',   49.99),\n" +
        "    (10, 'Console', 'Wave Arena',    'Tidal Interactive', 'Online battle arena',                          39.99);\n" +
        "\n" +
        "INSERT INTO play_sessions VALUES\n" +
        "    (1,  1,  1,  DATE '2023-03-15', DATE '2023-03-25', 'complete',  22.00),\n" +
        "    (2,  1,  6,  DATE '2024-01-10', DATE '2024-01-22', 'complete',  14.50),\n" +
        "    (3,  2,  3,  DATE '2023-05-01', DATE '2023-05-15', 'complete',  13.00),\n" +
        "    (4,  2,  10, DATE '2024-06-12', NULL,              'active',    27.00),\n" +
        "    (5,  3,  4,  DATE '2023-07-08', DATE '2023-07-14', 'complete',  11.00),\n" +
        "    (6,  3,  8,  DATE '2024-02-20', DATE '2024-03-02', 'complete',  17.00),\n" +
        "    (7,  4,  5,  DATE '2024-04-01', DATE '2024-04-10', 'complete',  24.00),\n" +
        "    (8,  5,  6,  DATE '2024-08-15', NULL,              'active',    12.00),\n" +
        "    (9,  6,  7,  DATE '2023-11-02', DATE '2023-11-12', 'complete',  10.00),\n" +
        "    (10, 7,  2,  DATE '2024-03-22', DATE '2024-04-02', 'complete',  20.00),\n" +
        "    (11, 8,  9,  DATE '2024-05-05', DATE '2024-05-13', 'complete',   9.00),\n" +
        "    (12, 8,  8,  DATE '2024-09-01', NULL,              'active',    15.00),\n" +
        "    (13, 9,  10, DATE '2023-12-18', DATE '2023-12-30', 'complete',  28.00),\n" +
        "    (14, 10, 1,  DATE '2024-07-04', NULL,              'active',    21.00),\n" +
        "    (15, 11, 5,  DATE '2024-02-14', DATE '2024-02-21', 'cancelled', 22.00),\n" +
        "    (16, 12, 3,  DATE '2023-08-09', DATE '2023-08-20', 'complete',  12.00),\n" +
        "    (17, 12, 7,  DATE '2024-10-01', NULL,              'active',    11.00),\n" +
        "    (18, 4,  1,  DATE '2023-06-01', DATE '2023-06-10', 'cancelled', 23.00);\n" +
        "\n" +
        "INSERT INTO achievements VALUES\n" +
        "    (1, 1,  'First Pixel',       'Story',     1, 10.00),\n" +
        "    (2, 1,  'Speed Runner',      'Skill',     5, 50.00),\n" +
        "    (3, 3,  'Combo Master',      'Skill',     5, 45.00),\n" +
        "    (4, 6,  'Wave Survivor',     'Endurance', 3, 32.00),\n" +
        "    (5, 8,  'Lone Wolf',         'Story',     2, 20.00),\n" +
        "    (6, 10, 'MVP',               'Competitive', 4, 40.00),\n" +
        "    (7, 5,  'Perfect Pitch',     'Skill',     2, 22.00),\n" +
        "    (8, 2,  'Lantern Lighter',   'Story',     1, 12.00);\n" +
        "\n" +
        "INSERT INTO session_achievements VALUES\n" +
        "    (1,  1, 5, 'Got it on the first try'),\n" +
        "    (1,  2, 4, NULL),\n" +
        "    (2,  4, 5, 'Survived round 50'),\n" +
        "    (3,  3, 5, 'Insane combo streak'),\n" +
        "    (3,  8, 4, NULL),\n" +
        "    (5,  7, 3, NULL),\n" +
        "    (6,  5, 4, 'Sneaky solo run'),\n" +
        "    (7,  7, 5, 'Loved this one'),\n" +
        "    (9,  4, 4, NULL),\n" +
        "    (10, 8, 5, 'Magical ending'),\n" +
        "    (13, 6, 5, 'Carried the team'),\n" +
        "    (14, 1, 4, NULL),\n" +
        "    (14, 2, 3, NULL),\n" +
        "    (16, 3, 4, 'Almost a perfect run'),\n" +
        "    (17, 4, NULL, NULL);\n" +
        "\n" +
        "INSERT INTO teams VALUES\n" +
        "    (1, 'Aurora Esports',    'Aurora Esports Trust',     45000.00),\n" +
        "    (2, 'Pinnacle Gaming',   'Pinnacle Holdings',        28000.00),\n" +
        "    (3, 'Greenleaf Vipers',  'Greenleaf Org',            19500.00),\n" +
        "    (4, 'Saffron Squadron',  'Saffron Group',            33000.00),\n" +
        "    (5, 'Westwind Wolves',   'Westwind Corp',            52000.00);\n" +
        "\n" +
        "INSERT INTO team_memberships VALUES\n" +
        "    (1, 1, 1,  3500.00, DATE '2023-02-10'),\n" +
        "    (2, 1, 5,  4200.00, DATE '2023-10-12'),\n" +
        "    (3, 2, 3,  2200.00, DATE '2023-06-20'),\n" +
        "    (4, 3, 8,  1500.00, DATE '2024-03-15'),\n" +
        "    (5, 4, 6,  2800.00, DATE '2023-09-30'),\n" +
        "    (6, 4, 11, 4500.00, DATE '2024-01-15'),\n" +
        "    (7, 5, 2,  5000.00, DATE '2024-05-22'),\n" +
        "    (8, 5, 9,  3700.00, DATE '2023-11-08');\n" +
        "\n" +
        "INSERT INTO genres VALUES\n" +
        "    (1, 'Platformer', 'Action'),\n" +
        "    (2, 'Puzzle',     'Casual'),\n" +
        "    (3, 'RPG',        'Story'),\n" +
        "    (4, 'Shooter',    'Action'),\n" +
        "    (5, 'Strategy',   'Tactical'),\n" +
        "    (6, 'Rhythm',     'Casual');\n" +
        "\n" +
        "INSERT INTO player_genres VALUES\n" +
        "    (1,  3, 5),\n" +
        "    (1,  5, 4),\n" +
        "    (2,  1, 5),\n" +
        "    (2,  4, 4),\n" +
        "    (3,  2, 5),\n" +
        "    (4,  1, 4),\n" +
        "    (5,  4, 5),\n" +
        "    (5,  6, 3),\n" +
        "    (6,  3, 5),\n" +
        "    (7,  5, 5),\n" +
        "    (8,  3, 4),\n" +
        "    (9,  2, 5),\n" +
        "    (10, 5, 4),\n" +
        "    (11, 1, 5);";

    /// <summary>
    /// Schema script for the animals theme, again the nine-table layout. Researchers and species
    /// feed sightings, and behaviors hang off species. Sighting_behaviors joins the two under a
    /// composite key. Sanctuaries pair with field_assignments, and traits pair with
    /// researcher_specialties. Drops run child-first and creates parent-first, so the script works
    /// on an empty database and on one left by an earlier run. Because DROP TABLE IF EXISTS is
    /// used, a table that is missing on the first run is skipped rather than failing the script.
    /// The column list of researchers matches travelers one for one, so this theme's main table has
    /// the same width as the travel one.
    /// </summary>
    private const string AnimalsSchemaBody =
        "DROP TABLE IF EXISTS researcher_specialties;\n" +
        "DROP TABLE IF EXISTS traits;\n" +
        "DROP TABLE IF EXISTS field_assignments;\n" +
        "DROP TABLE IF EXISTS sanctuaries;\n" +
        "DROP TABLE IF EXISTS sighting_behaviors;\n" +
        "DROP TABLE IF EXISTS behaviors;\n" +
        "DROP TABLE IF EXISTS sightings;\n" +
        "DROP TABLE IF EXISTS species;\n" +
        "DROP TABLE IF EXISTS researchers;\n" +
        "\n" +
        "CREATE TABLE researchers (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    first_name VARCHAR NOT NULL,\n" +
        "    last_name VARCHAR NOT NULL,\n" +
        "    email VARCHAR NOT NULL,\n" +
        "    birth_date DATE,\n" +
        "    home_country VARCHAR NOT NULL,\n" +
        "    joined_date DATE NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE species (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    class_code VARCHAR NOT NULL,\n" +
        "    common_name VARCHAR NOT NULL,\n" +
        "    family VARCHAR NOT NULL,\n" +
        "    description VARCHAR,\n" +
        "    conservation_cost DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE sightings (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    researcher_id INTEGER NOT NULL REFERENCES researchers(id),\n" +
        "    species_id INTEGER NOT NULL REFERENCES species(id),\n" +
        "    sighting_date DATE NOT NULL,\n" +
        "    end_date DATE,\n" +
        "    status VARCHAR NOT NULL,\n" +
        "    equipment_cost DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE behaviors (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    species_id INTEGER NOT NULL REFERENCES species(id),\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    category VARCHAR NOT NULL,\n" +
        "    difficulty INTEGER NOT NULL,\n" +
        "    observation_hours DECIMAL(10, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE sighting_behaviors (\n" +
        "    sighting_id INTEGER NOT NULL REFERENCES sightings(id),\n" +
        "    behavior_id INTEGER NOT NULL REFERENCES behaviors(id),\n" +
        "    rating INTEGER,\n" +
        "    notes VARCHAR,\n" +
        "    PRIMARY KEY (sighting_id, behavior_id)\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE sanctuaries (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    organization VARCHAR NOT NULL,\n" +
        "    annual_budget DECIMAL(12, 2) NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE field_assignments (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    sanctuary_id INTEGER NOT NULL REFERENCES sanctuaries(id),\n" +
        "    researcher_id INTEGER NOT NULL REFERENCES researchers(id),\n" +
        "    stipend DECIMAL(10, 2) NOT NULL,\n" +
        "    assigned_date DATE NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE traits (\n" +
        "    id INTEGER PRIMARY KEY,\n" +
        "    name VARCHAR NOT NULL,\n" +
        "    category VARCHAR NOT NULL\n" +
        ");\n" +
        "\n" +
        "CREATE TABLE researcher_specialties (\n" +
        "    researcher_id INTEGER NOT NULL REFERENCES researchers(id),\n" +
        "    trait_id INTEGER NOT NULL REFERENCES traits(id),\n" +
        "    rating INTEGER NOT NULL,\n" +
        "    PRIMARY KEY (researcher_id, trait_id)\n" +
        ");";

    /// <summary>
    /// Seed rows for the animals schema, inserted parent-first like the other seeds and positional
    /// in the declared column order. Researchers holds 12 rows, the count this lesson expects. The
    /// sightings rows copy the travel trips exactly, including equipment_cost, which equals each
    /// trip's budget. End_date is NULL on the five active rows. Behaviors keep the travel foreign
    /// keys and difficulty values but carry their own observation_hours figures. Sighting_behaviors
    /// row (17, 4) leaves both rating and notes NULL, as the nullable columns allow. Researcher 12
    /// has no specialty row, mirroring traveler 12 in the travel seed.
    /// </summary>
    private const string AnimalsSeedData =
        "INSERT INTO researchers VALUES\n" +
        "    (1,  'Ada',      'Lovelace',  'ada@wildlife.example',      DATE '1985-12-10', 'Japan',   DATE '2019-04-12'),\n" +
        "    (2,  'Grace',    'Hopper',    'grace@wildlife.example',    DATE '1990-09-09', 'Japan',   DATE '2019-08-03'),\n" +
        "    (3,  'Alan',     'Turing',    'alan@wildlife.example',     DATE '1988-06-23', 'USA',     DATE '2020-01-15'),\n" +
        "    (4,  'Linus',    'Torvalds',  'linus@wildlife.example',    DATE '1995-12-28', 'USA',     DATE '2020-05-22'),\n" +
        "    (5,  'Margaret', 'Hamilton',  'margaret@wildlife.example', DATE '1992-08-17', 'Kenya',   DATE '2021-03-08'),\n" +
        "    (6,  'Dennis',   'Ritchie',   'dennis@wildlife.example',   DATE '1987-09-09', 'Kenya',   DATE '2021-07-19'),\n" +
        "    (7,  'Anders',   'Hejlsberg', 'anders@wildlife.example',   DATE '1983-12-02', 'Japan',   DATE '2022-02-14'),\n" +
        "    (8,  'Brendan',  'Eich',      'brendan@wildlife.example',  DATE '1991-07-04', 'Brazil',  DATE '2022-06-30'),\n" +
        "    (9,  'Guido',    'vanRossum', 'guido@wildlife.example',    DATE '1989-01-31', 'Brazil',  DATE '2022-09-11'),\n" +
        "    (10, 'Yukihiro', 'Matsumoto', 'yukihiro@wildlife.example', DATE '1994-04-14', 'Japan',   DATE '2023-01-05'),\n" +
        "    (11, 'Ken',      'Thompson',  'ken@wildlife.example',      DATE '1986-02-04', 'Iceland', DATE '2023-04-18'),\n" +
        "    (12, 'Rob',      'Pike',      'rob@wildlife.example',      DATE '1993-10-25', 'USA',     DATE '2023-07-22');\n" +
        "\n" +
        "INSERT INTO species VALUES\n" +
        "    (1,  'MAM', 'Snow Leopard',         'Felidae',         'Mountain predator of central Asia',          1500.00),\n" +
        "    (2,  'MAM', 'Bengal Tiger',         'Felidae',         'Apex predator of Indian forests',            1400.00),\n" +
        "    (3,  'MAM', 'Iberian Lynx',         'Felidae',         'Mediterranean forest cat',                    900.00),\n" +
        "    (4,  'MAM', 'African Elephant',     'Elephantidae',    'Largest land mammal',                         800.00),\n" +
        "    (5,  'MAM', 'Asian Elephant',       'Elephantidae',    'Forest-dwelling pachyderm',                   850.00),\n" +
        "    (6,  'BRD', 'Andean Condor',        'Cathartidae',     'Largest flying bird in the Americas',         600.00),\n" +
        "    (7,  'BRD', 'Wandering Albatross',  'Cathartidae',     'Longest seabird wingspan',                   1100.00),\n" +
        "    (8,  'AMP', 'Axolotl',              'Ambystomatidae',  'Neotenic salamander of Mexico',               400.00),\n" +
        "    (9,  'AMP', 'Tiger Salamander',     'Ambystomatidae',  'Burrowing salamander of North America',       350.00),\n" +
        "    (10, 'REP', 'Nile Crocodile',       'Crocodylidae',    'Largest African reptile',                     500.00);\n" +
        "\n" +
        "INSERT INTO sightings VALUES\n" +
        "    (1,  1,  1,  DATE '2023-03-15', DATE '2023-03-25', 'complete',  2200.00),\n" +
        "    (2,  1,  6,  DATE '2024-01-10', DATE '2024-01-22', 'complete',  1450.00),\n" +
        "    (3,  2,  3,  DATE '2023-05-01', DATE '2023-05-15', 'complete',  1300.00),\n" +
        "    (4,  2,  10, DATE '2024-06-12', NULL,              'active',    2700.00),\n" +
        "    (5,  3,  4,  DATE '2023-07-08', DATE '2023-07-14', 'complete',  1100.00),\n" +
        "    (6,  3,  8,  DATE '2024-02-20', DATE '2024-03-02', 'complete',  1700.00),\n" +
        "    (7,  4,  5,  DATE '2024-04-01', DATE '2024-04-10', 'complete',  2400.00),\n" +
        "    (8,  5,  6,  DATE '2024-08-15', NULL,              'active',    1200.00),\n" +
        "    (9,  6,  7,  DATE '2023-11-02', DATE '2023-11-12', 'complete',  1000.00),\n" +
        "    (10, 7,  2,  DATE '2024-03-22', DATE '2024-04-02', 'complete',  2000.00),\n" +
        "    (11, 8,  9,  DATE '2024-05-05', DATE '2024-05-13', 'complete',   900.00),\n" +
        "    (12, 8,  8,  DATE '2024-09-01', NULL,              'active',    1500.00),\n" +
        "    (13, 9,  10, DATE '2023-12-18', DATE '2023-12-30', 'complete',  2800.00),\n" +
        "    (14, 10, 1,  DATE '2024-07-04', NULL,              'active',    2100.00),\n" +
        "    (15, 11, 5,  DATE '2024-02-14', DATE '2024-02-21', 'cancelled', 2200.00),\n" +
        "    (16, 12, 3,  DATE '2023-08-09', DATE '2023-08-20', 'complete',  1200.00),\n" +
        "    (17, 12, 7,  DATE '2024-10-01', NULL,              'active',    1100.00),\n" +
        "    (18, 4,  1,  DATE '2023-06-01', DATE '2023-06-10', 'cancelled', 2300.00);\n" +
        "\n" +
        "INSERT INTO behaviors VALUES\n" +
        "    (1, 1,  'Cliff stalking',        'Hunting',     1, 8.00),\n" +
        "    (2, 1,  'Den marking',           'Social',      1, 3.00),\n" +
        "    (3, 3,  'Forest patrol',         'Territorial', 5, 45.00),\n" +
        "    (4, 6,  'Thermal soaring',       'Flight',      3, 32.00),\n" +
        "    (5, 8,  'Regeneration cycle',    'Biology',     2, 20.00),\n" +
        "    (6, 10, 'Ambush feeding',        'Hunting',     4, 40.00),\n" +
        "    (7, 5,  'Trumpet vocalization',  'Social',      2, 22.00),\n" +
        "    (8, 2,  'Camouflage in shade',   'Stealth',     1, 12.00);\n" +
        "\n" +
        "INSERT INTO sighting_behaviors VALUES\n" +
        "    (1,  1, 5, 'Once-in-a-lifetime observation'),\n" +
        "    (1,  2, 4, NULL),\n" +
        "    (2,  4, 5, 'Spectacular soaring at high altitude'),\n" +
        "    (3,  3, 5, 'Tough conditions but worth it'),\n" +
        "    (3,  8, 4, NULL),\n" +
        "    (5,  7, 3, NULL),\n" +
        "    (6,  5, 4, 'Documented in field journal'),\n" +
        "    (7,  7, 5, 'Best vocal recording yet'),\n" +
        "    (9,  4, 4, NULL),\n" +
        "    (10, 8, 5, 'Subject was unusually relaxed'),\n" +
        "    (13, 6, 5, 'Highlight of the expedition'),\n" +
        "    (14, 1, 4, NULL),\n" +
        "    (14, 2, 3, NULL),\n" +
        "    (16, 3, 4, 'Captured on infrared'),\n" +
        "    (17, 4, NULL, NULL);\n" +
        "\n" +
        "INSERT INTO sanctuaries VALUES\n" +
        "    (1, 'Aurora Wildlife Refuge', 'Aurora Conservation Trust', 45000.00),\n" +
        "    (2, 'Pinnacle Habitat',       'Pinnacle Holdings',         28000.00),\n" +
        "    (3, 'Greenleaf Reserve',      'Greenleaf Foundation',      19500.00),\n" +
        "    (4, 'Saffron Wetlands',       'Saffron Group',             33000.00),\n" +
        "    (5, 'Westwind Sanctuary',     'Westwind Conservancy',      52000.00);\n" +
        "\n" +
        "INSERT INTO field_assignments VALUES\n" +
        "    (1, 1, 1,  3500.00, DATE '2023-02-10'),\n" +
        "    (2, 1, 5,  4200.00, DATE '2023-10-12'),\n" +
        "    (3, 2, 3,  2200.00, DATE '2023-06-20'),\n" +
        "    (4, 3, 8,  1500.00, DATE '2024-03-15'),\n" +
        "    (5, 4, 6,  2800.00, DATE '2023-09-30'),\n" +
        "    (6, 4, 11, 4500.00, DATE '2024-01-15'),\n" +
        "    (7, 5, 2,  5000.00, DATE '2024-05-22'),\n" +
        "    (8, 5, 9,  3700.00, DATE '2023-11-08');\n" +
        "\n" +
        "INSERT INTO traits VALUES\n" +
        "    (1, 'Tracking',         'Field'),\n" +
        "    (2, 'Photography',      'Documentation'),\n" +
        "    (3, 'Behavioral notes', 'Documentation'),\n" +
        "    (4, 'Conservation',     'Field'),\n" +
        "    (5, 'Genetics',         'Lab'),\n" +
        "    (6, 'Vocalizations',    'Lab');\n" +
        "\n" +
        "INSERT INTO researcher_specialties VALUES\n" +
        "    (1,  3, 5),\n" +
        "    (1,  5, 4),\n" +
        "    (2,  1, 5),\n" +
        "    (2,  4, 4),\n" +
        "    (3,  2, 5),\n" +
        "    (4,  1, 4),\n" +
        "    (5,  4, 5),\n" +
        "    (5,  6, 3),\n" +
        "    (6,  3, 5),\n" +
        "    (7,  5, 5),\n" +
        "    (8,  3, 4),\n" +
        "    (9,  2, 5),\n" +
        "    (10, 5, 4),\n" +
        "    (11, 1, 5);";

    /// <summary>
    /// Returns the same three hints on every call. The rng argument is never read, so hint order
    /// and content are fixed. The list does not depend on the theme, which is why the third hint's
    /// promise of twelve rows must hold for travelers, players and researchers alike. All three
    /// seeds currently give twelve. Changing any seed's main-table row count would leave this hint
    /// wrong for that theme. It would also leave that theme's Count(12) binding wrong, unless the
    /// count and the hint text are updated together.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Start with the core concept first, then shape the query around it.",
        "The shape is `SELECT * FROM <table>;` — the `*` is shorthand for \"every column\".",
        "Run it as-is — no `WHERE`, no filter. Twelve rows should come back."
    ];

    /// <summary>
    /// Builds the lesson plan from three theme bindings without using rng, so the plan is identical
    /// on every call. Each Binding call takes, in order, a schema script, its seed script, three
    /// prompts naming that theme's main table, and Count(12). Only the second prompt differs
    /// between themes, naming travelers, players or researchers. Those names must match the first
    /// CREATE TABLE in the paired schema. Introduced lists SELECT as the statement and FROM and *
    /// as the clauses. A later query shape added to this lesson would need to appear here as well.
    /// </summary>
    protected override SqlLessonPlan BuildSqlPlan(Random rng) =>
        new(
            Themes(
                (SqlTheme.Travel, Binding(
                    TravelSchemaBody, TravelSeedData,
                    [
                        "Concept focus: apply this lesson's SQL pattern first.",
                        "Write a query that returns every row from the `travelers` table.",
                        "Use `*` to ask for every column rather than naming them one at a time."
                    ],
                    Count(12))),
                (SqlTheme.VideoGames, Binding(
                    VideoGamesSchemaBody, VideoGamesSeedData,
                    [
                        "Concept focus: apply this lesson's SQL pattern first.",
                        "Write a query that returns every row from the `players` table.",
                        "Use `*` to ask for every column rather than naming them one at a time."
                    ],
                    Count(12))),
                (SqlTheme.Animals, Binding(
                    AnimalsSchemaBody, AnimalsSeedData,
                    [
                        "Concept focus: apply this lesson's SQL pattern first.",
                        "Write a query that returns every row from the `researchers` table.",
                        "Use `*` to ask for every column rather than naming them one at a time."
                    ],
                    Count(12)))),
            Introduced: SqlLessonIntroduced.Of(
                statements: ["select"],
                clauses: ["from", "*"]));

    /// <summary>
    /// Fixed description of the lesson, created once per instance as a get-only property. It names
    /// the DuckDbSql grading runtime and the single prerequisite 60003. The unnamed empty
    /// collection between EstimatedMinutes and Kind is bound by position. C# allows a positional
    /// argument after named ones only while every named argument before it is in its declared slot.
    /// Reordering the named arguments above it would stop the call from compiling. Id 60100 also
    /// appears in the class name, and LessonNumber is a separate value.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new
    (
        Id: 60100,
        Title: "SELECT * — every row, every column",
        Description: "Return every row from the main table in your theme. This builds confidence for real-world SQL work.",
        Category: LessonCategory.SqlSelect,
        Difficulty: 1,
        Prerequisites: [60003],
        Tags: ["sql", "select"],
        EstimatedMinutes: 3,
        [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql,
        LessonNumber: 6,
        Shape: LessonShape.ClassMembers
    );
}
