
/*
 * Defines a DuckDB-graded SQL challenge on COUNT(DISTINCT column) by overriding the metadata,
 * hints and plan members of SqlLessonStrategyBase. BuildHints returns three fixed strings.
 * BuildSqlPlan returns one plan with three themed bindings: travel, video games and animals.
 * Neither method uses its Random argument, so every call gives the same content. Each binding
 * pairs a schema script, a seed script, learner instructions and an expected scalar. The plan ends
 * by naming the statement, clauses and aggregate the lesson introduces, and Metadata lists lesson
 * 60503 as the only prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter05_Aggregates;

/// <summary>
/// Lesson 605.04 — Count unique values with DISTINCT.
///
/// Teaches: COUNT(DISTINCT column).
/// </summary>
public sealed class Lesson60504_CountDistinct : SqlLessonStrategyBase
{
    /// <summary>Static lesson metadata.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 60504,
        Title: "Count unique values with DISTINCT",
        Description: "Count the distinct values in a column. This builds confidence for real-world SQL work.",
        Category: LessonCategory.SqlAggregates,
        Difficulty: 2,
        Prerequisites: [60503],
        Tags: ["sql", "aggregate", "distinct"],
        EstimatedMinutes: 3,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.DuckDbSql,
        LessonNumber: 31,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Start with the core concept first, then shape the query around it.",
        "Wrap the column inside the aggregate: `COUNT(DISTINCT column)`.",
        "Duplicates collapse to one before counting — different from plain `COUNT(column)`."
    ];

    /// <inheritdoc />
    protected override SqlLessonPlan BuildSqlPlan(Random rng)
    {
        // Each theme asks for a count over a 12-row people table, and all three expect 5.
        // Travelers and researchers hold Japan, USA, Kenya, Brazil and Iceland, and players hold
        // Asia, North America, Africa, South America and Europe. A plain COUNT(column) or COUNT(*)
        // would return 12, which is how a missing DISTINCT shows up as a wrong answer. The counted
        // columns are NOT NULL, so NULLs never affect the result. Each schema drops referencing
        // tables before the tables they reference, so foreign keys don't block the drops when the
        // tables already exist. The 5L literal is a long, matching DuckDB's BIGINT count.
        return new SqlLessonPlan(
            Themes(
                (SqlTheme.Travel, Binding(
                    schemaSql: """
                    DROP TABLE IF EXISTS traveler_interests;
                    DROP TABLE IF EXISTS interests;
                    DROP TABLE IF EXISTS sponsorships;
                    DROP TABLE IF EXISTS sponsors;
                    DROP TABLE IF EXISTS trip_activities;
                    DROP TABLE IF EXISTS activities;
                    DROP TABLE IF EXISTS trips;
                    DROP TABLE IF EXISTS destinations;
                    DROP TABLE IF EXISTS travelers;

                    CREATE TABLE travelers (
                        id INTEGER PRIMARY KEY,
                        first_name VARCHAR NOT NULL,
                        last_name VARCHAR NOT NULL,
                        email VARCHAR NOT NULL,
                        birth_date DATE,
                        home_country VARCHAR NOT NULL,
                        joined_date DATE NOT NULL
                    );

                    CREATE TABLE destinations (
                        id INTEGER PRIMARY KEY,
                        country_code VARCHAR NOT NULL,
                        city VARCHAR NOT NULL,
                        region VARCHAR NOT NULL,
                        description VARCHAR,
                        avg_daily_cost DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE trips (
                        id INTEGER PRIMARY KEY,
                        traveler_id INTEGER NOT NULL REFERENCES travelers(id),
                        destination_id INTEGER NOT NULL REFERENCES destinations(id),
                        start_date DATE NOT NULL,
                        end_date DATE,
                        status VARCHAR NOT NULL,
                        budget DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE activities (
                        id INTEGER PRIMARY KEY,
                        destination_id INTEGER NOT NULL REFERENCES destinations(id),
                        name VARCHAR NOT NULL,
                        category VARCHAR NOT NULL,
                        difficulty INTEGER NOT NULL,
                        cost DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE trip_activities (
                        trip_id INTEGER NOT NULL REFERENCES trips(id),
                        activity_id INTEGER NOT NULL REFERENCES activities(id),
                        rating INTEGER,
                        notes VARCHAR,
                        PRIMARY KEY (trip_id, activity_id)
                    );

                    CREATE TABLE sponsors (
                        id INTEGER PRIMARY KEY,
                        name VARCHAR NOT NULL,
                        organization VARCHAR NOT NULL,
                        donation_total DECIMAL(12, 2) NOT NULL
                    );

                    CREATE TABLE sponsorships (
                        id INTEGER PRIMARY KEY,
                        sponsor_id INTEGER NOT NULL REFERENCES sponsors(id),
                        traveler_id INTEGER NOT NULL REFERENCES travelers(id),
                        amount DECIMAL(10, 2) NOT NULL,
                        sponsored_date DATE NOT NULL
                    );

                    CREATE TABLE interests (
                        id INTEGER PRIMARY KEY,
                        name VARCHAR NOT NULL,
                        category VARCHAR NOT NULL
                    );

                    CREATE TABLE traveler_interests (
                        traveler_id INTEGER NOT NULL REFERENCES travelers(id),
                        interest_id INTEGER NOT NULL REFERENCES interests(id),
                        rating INTEGER NOT NULL,
                        PRIMARY KEY (traveler_id, interest_id)
                    );
                    """,
                    seedSql: """
                    INSERT INTO travelers VALUES
                        (1,  'Ada',      'Lovelace',   'ada@syleza.example',      DATE '1985-12-10', 'Japan',   DATE '2019-04-12'),
                        (2,  'Grace',    'Hopper',     'grace@syleza.example',    DATE '1990-09-09', 'Japan',   DATE '2019-08-03'),
                        (3,  'Alan',     'Turing',     'alan@syleza.example',     DATE '1988-06-23', 'USA',     DATE '2020-01-15'),
                        (4,  'Linus',    'Torvalds',   'linus@syleza.example',    DATE '1995-12-28', 'USA',     DATE '2020-05-22'),
                        (5,  'Margaret', 'Hamilton',   'margaret@syleza.example', DATE '1992-08-17', 'Kenya',   DATE '2021-03-08'),
                        (6,  'Dennis',   'Ritchie',    'dennis@syleza.example',   DATE '1987-09-09', 'Kenya',   DATE '2021-07-19'),
                        (7,  'Anders',   'Hejlsberg',  'anders@syleza.example',   DATE '1983-12-02', 'Japan',   DATE '2022-02-14'),
                        (8,  'Brendan',  'Eich',       'brendan@syleza.example', DATE '1991-07-04', 'Brazil',   DATE '2022-06-30'),
                        (9,  'Guido',    'vanRossum',  'guido@syleza.example',    DATE '1989-01-31', 'Brazil',  DATE '2022-09-11'),
                        (10, 'Yukihiro', 'Matsumoto',  'yukihiro@syleza.example', DATE '1994-04-14', 'Japan',   DATE '2023-01-05'),
                        (11, 'Ken',      'Thompson',   'ken@syleza.example',      DATE '1986-02-04', 'Iceland', DATE '2023-04-18'),
                        (12, 'Rob',      'Pike',       'rob@syleza.example',      DATE '1993-10-25', 'USA',     DATE '2023-07-22');

                    INSERT INTO destinations VALUES
                        (1,  'JPN', 'Tokyo',          'Asia',          'Bustling metropolis with neon and tradition', 220.00),
                        (2,  'JPN', 'Kyoto',          'Asia',          'Ancient temples and gardens',                 200.00),
                        (3,  'NPL', 'Kathmandu',      'Asia',          'Roof of the world, gateway to the Himalayas', 90.00),
                        (4,  'USA', 'Boston',         'North America', 'Historic East Coast harbour city',            180.00),
                        (5,  'USA', 'San Francisco',  'North America', 'Bay Area gateway to redwoods and tech',       250.00),
                        (6,  'KEN', 'Nairobi',        'Africa',        'Gateway to the great savanna safaris',        120.00),
                        (7,  'EGY', 'Cairo',          'Africa',        'Pyramids and the Nile',                       100.00),
                        (8,  'BRA', 'Rio de Janeiro', 'South America', 'Beachfront wonder with mountain views',       160.00),
                        (9,  'PER', 'Lima',           'South America', 'Coastal gateway to the Andes',                110.00),
                        (10, 'ISL', 'Reykjavik',      'Europe',        'Northern lights and volcanic landscapes',     250.00);

                    INSERT INTO trips VALUES
                        (1,  1,  1,  DATE '2023-03-15', DATE '2023-03-25', 'complete',  2200.00),
                        (2,  1,  6,  DATE '2024-01-10', DATE '2024-01-22', 'complete',  1450.00),
                        (3,  2,  3,  DATE '2023-05-01', DATE '2023-05-15', 'complete',  1300.00),
                        (4,  2,  10, DATE '2024-06-12', NULL,              'active',    2700.00),
                        (5,  3,  4,  DATE '2023-07-08', DATE '2023-07-14', 'complete',  1100.00),
                        (6,  3,  8,  DATE '2024-02-20', DATE '2024-03-02', 'complete',  1700.00),
                        (7,  4,  5,  DATE '2024-04-01', DATE '2024-04-10', 'complete',  2400.00),
                        (8,  5,  6,  DATE '2024-08-15', NULL,              'active',    1200.00),
                        (9,  6,  7,  DATE '2023-11-02', DATE '2023-11-12', 'complete',  1000.00),
                        (10, 7,  2,  DATE '2024-03-22', DATE '2024-04-02', 'complete',  2000.00),
                        (11, 8,  9,  DATE '2024-05-05', DATE '2024-05-13', 'complete',  900.00),
                        (12, 8,  8,  DATE '2024-09-01', NULL,              'active',    1500.00),
                        (13, 9,  10, DATE '2023-12-18', DATE '2023-12-30', 'complete',  2800.00),
                        (14, 10, 1,  DATE '2024-07-04', NULL,              'active',    2100.00),
                        (15, 11, 5,  DATE '2024-02-14', DATE '2024-02-21', 'cancelled', 2200.00),
                        (16, 12, 3,  DATE '2023-08-09', DATE '2023-08-20', 'complete',  1200.00),
                        (17, 12, 7,  DATE '2024-10-01', NULL,              'active',    1100.00),
                        (18, 4,  1,  DATE '2023-06-01', DATE '2023-06-10', 'cancelled', 2300.00);

                    INSERT INTO activities VALUES
                        (1, 1,  'Sushi tasting tour',   'Culinary', 1, 80.00),
                        (2, 1,  'Robot cafe visit',     'Cultural', 1, 30.00),
                        (3, 3,  'Everest base trek',    'Adventure', 5, 450.00),
                        (4, 6,  'Maasai Mara safari',   'Wildlife', 3, 320.00),
                        (5, 8,  'Sugarloaf cable car',  'Sightseeing', 2, 60.00),
                        (6, 10, 'Glacier hike',         'Adventure', 4, 280.00),
                        (7, 5,  'Golden Gate cycling',  'Active',   2, 45.00),
                        (8, 2,  'Bamboo grove walk',    'Cultural', 1, 25.00);

                    INSERT INTO trip_activities VALUES
                        (1,  1, 5, 'Best meal of my life'),
                        (1,  2, 4, NULL),
                        (2,  4, 5, 'Saw the great migration'),
                        (3,  3, 5, 'Tough but unforgettable'),
                        (3,  8, 4, NULL),
                        (5,  7, 3, NULL),
                        (6,  5, 4, 'Great views'),
                        (7,  7, 5, 'Loved every mile'),
                        (9,  4, 4, NULL),
                        (10, 8, 5, 'Magical'),
                        (13, 6, 5, 'Highlight of the trip'),
                        (14, 1, 4, NULL),
                        (14, 2, 3, NULL),
                        (16, 3, 4, 'Tough conditions'),
                        (17, 4, NULL, NULL);

                    INSERT INTO sponsors VALUES
                        (1, 'Aurora Foundation',    'Aurora Foundation Trust',  45000.00),
                        (2, 'Pinnacle Logistics',   'Pinnacle Holdings',        28000.00),
                        (3, 'Greenleaf Coffee Co',  'Greenleaf Coffee Co',      19500.00),
                        (4, 'Saffron Microfinance', 'Saffron Group',            33000.00),
                        (5, 'Westwind Energy',      'Westwind Energy Corp',     52000.00);

                    INSERT INTO sponsorships VALUES
                        (1, 1, 1,  3500.00, DATE '2023-02-10'),
                        (2, 1, 5,  4200.00, DATE '2023-10-12'),
                        (3, 2, 3,  2200.00, DATE '2023-06-20'),
                        (4, 3, 8,  1500.00, DATE '2024-03-15'),
                        (5, 4, 6,  2800.00, DATE '2023-09-30'),
                        (6, 4, 11, 4500.00, DATE '2024-01-15'),
                        (7, 5, 2,  5000.00, DATE '2024-05-22'),
                        (8, 5, 9,  3700.00, DATE '2023-11-08');

                    INSERT INTO interests VALUES
                        (1, 'Hiking',       'Outdoor'),
                        (2, 'Photography',  'Creative'),
                        (3, 'Local Cuisine','Culinary'),
                        (4, 'Wildlife',     'Outdoor'),
                        (5, 'History',      'Cultural'),
                        (6, 'Language',     'Cultural');

                    INSERT INTO traveler_interests VALUES
                        (1,  3, 5),
                        (1,  5, 4),
                        (2,  1, 5),
                        (2,  4, 4),
                        (3,  2, 5),
                        (4,  1, 4),
                        (5,  4, 5),
                        (5,  6, 3),
                        (6,  3, 5),
                        (7,  5, 5),
                        (8,  3, 4),
                        (9,  2, 5),
                        (10, 5, 4),
                        (11, 1, 5);
                    """,
                    instructions:
                    [
                        "Concept focus: apply this lesson's SQL pattern first.",
                        "Return the count of DISTINCT `home_country` values in `travelers` (single scalar)."
                    ],
                    expected: Scalar(5L))),
                (SqlTheme.VideoGames, Binding(
                    schemaSql: """
                    DROP TABLE IF EXISTS player_genres;
                    DROP TABLE IF EXISTS genres;
                    DROP TABLE IF EXISTS team_memberships;
                    DROP TABLE IF EXISTS teams;
                    DROP TABLE IF EXISTS session_achievements;
                    DROP TABLE IF EXISTS achievements;
                    DROP TABLE IF EXISTS play_sessions;
                    DROP TABLE IF EXISTS games;
                    DROP TABLE IF EXISTS players;

                    CREATE TABLE players (
                        id INTEGER PRIMARY KEY,
                        first_name VARCHAR NOT NULL,
                        last_name VARCHAR NOT NULL,
                        gamertag VARCHAR NOT NULL,
                        birth_date DATE,
                        region VARCHAR NOT NULL,
                        joined_date DATE NOT NULL
                    );

                    CREATE TABLE games (
                        id INTEGER PRIMARY KEY,
                        platform VARCHAR NOT NULL,
                        title VARCHAR NOT NULL,
                        studio VARCHAR NOT NULL,
                        description VARCHAR,
                        price DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE play_sessions (
                        id INTEGER PRIMARY KEY,
                        player_id INTEGER NOT NULL REFERENCES players(id),
                        game_id INTEGER NOT NULL REFERENCES games(id),
                        start_date DATE NOT NULL,
                        end_date DATE,
                        status VARCHAR NOT NULL,
                        hours_played DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE achievements (
                        id INTEGER PRIMARY KEY,
                        game_id INTEGER NOT NULL REFERENCES games(id),
                        name VARCHAR NOT NULL,
                        category VARCHAR NOT NULL,
                        difficulty INTEGER NOT NULL,
                        points DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE session_achievements (
                        session_id INTEGER NOT NULL REFERENCES play_sessions(id),
                        achievement_id INTEGER NOT NULL REFERENCES achievements(id),
                        rating INTEGER,
                        notes VARCHAR,
                        PRIMARY KEY (session_id, achievement_id)
                    );

                    CREATE TABLE teams (
                        id INTEGER PRIMARY KEY,
                        name VARCHAR NOT NULL,
                        organization VARCHAR NOT NULL,
                        total_winnings DECIMAL(12, 2) NOT NULL
                    );

                    CREATE TABLE team_memberships (
                        id INTEGER PRIMARY KEY,
                        team_id INTEGER NOT NULL REFERENCES teams(id),
                        player_id INTEGER NOT NULL REFERENCES players(id),
                        salary DECIMAL(10, 2) NOT NULL,
                        joined_date DATE NOT NULL
                    );

                    CREATE TABLE genres (
                        id INTEGER PRIMARY KEY,
                        name VARCHAR NOT NULL,
                        category VARCHAR NOT NULL
                    );

                    CREATE TABLE player_genres (
                        player_id INTEGER NOT NULL REFERENCES players(id),
                        genre_id INTEGER NOT NULL REFERENCES genres(id),
                        rating INTEGER NOT NULL,
                        PRIMARY KEY (player_id, genre_id)
                    );
                    """,
                    seedSql: """
                    INSERT INTO players VALUES
                        (1,  'Ada',      'Lovelace',   'AdaTheAce',       DATE '1985-12-10', 'Asia',           DATE '2019-04-12'),
                        (2,  'Grace',    'Hopper',     'GraceGG',         DATE '1990-09-09', 'Asia',           DATE '2019-08-03'),
                        (3,  'Alan',     'Turing',     'TuringTactical',  DATE '1988-06-23', 'North America',  DATE '2020-01-15'),
                        (4,  'Linus',    'Torvalds',   'LinusLazer',      DATE '1995-12-28', 'North America',  DATE '2020-05-22'),
                        (5,  'Margaret', 'Hamilton',   'CodeQueenM',      DATE '1992-08-17', 'Africa',         DATE '2021-03-08'),
                        (6,  'Dennis',   'Ritchie',    'DennisDash',      DATE '1987-09-09', 'Africa',         DATE '2021-07-19'),
                        (7,  'Anders',   'Hejlsberg',  'AndersArcade',    DATE '1983-12-02', 'Asia',           DATE '2022-02-14'),
                        (8,  'Brendan',  'Eich',       'BrendanBlitz',    DATE '1991-07-04', 'South America',  DATE '2022-06-30'),
                        (9,  'Guido',    'vanRossum',  'GuidoGameOver',   DATE '1989-01-31', 'South America',  DATE '2022-09-11'),
                        (10, 'Yukihiro', 'Matsumoto',  'YukiYotta',       DATE '1994-04-14', 'Asia',           DATE '2023-01-05'),
                        (11, 'Ken',      'Thompson',   'KenKombo',        DATE '1986-02-04', 'Europe',         DATE '2023-04-18'),
                        (12, 'Rob',      'Pike',       'RobRogue',        DATE '1993-10-25', 'North America',  DATE '2023-07-22');

                    INSERT INTO games VALUES
                        (1,  'PC',      'Pixel Quest',   'Indie Studios',     'Retro pixel-art platformer with secrets',     19.99),
                        (2,  'PC',      'Lantern Path',  'Indie Studios',     'Story-driven puzzle adventure',                29.99),
                        (3,  'Mobile',  'Tap Cascade',   'Indie Studios',     'Puzzle cascade with combos',                    4.99),
                        (4,  'Console', 'Galaxy Drift',  'Stardust Games',    'Arcade-feel space racer',                      24.99),
                        (5,  'PC',      'Soundwave',     'Stardust Games',    'Rhythm and music game',                        14.99),
                        (6,  'Mobile',  'Sky Patrol',    'Quickplay',         'Tower defense with daily challenges',           7.99),
                        (7,  'Mobile',  'Tide Pool',     'Quickplay',         'Relaxing ocean simulator',                      3.99),
                        (8,  'PC',      'Forest Run',    'Greenleaf Studio',  'Open-world survival',                          34.99),
                        (9,  'Console', 'Iron Frontier', 'Greenleaf Studio',  'First-person campaign in alternate history',   49.99),
                        (10, 'Console', 'Wave Arena',    'Tidal Interactive', 'Online battle arena',                          39.99);

                    INSERT INTO play_sessions VALUES
                        (1,  1,  1,  DATE '2023-03-15', DATE '2023-03-25', 'complete',  22.00),
                        (2,  1,  6,  DATE '2024-01-10', DATE '2024-01-22', 'complete',  14.50),
                        (3,  2,  3,  DATE '2023-05-01', DATE '2023-05-15', 'complete',  13.00),
                        (4,  2,  10, DATE '2024-06-12', NULL,              'active',    27.00),
                        (5,  3,  4,  DATE '2023-07-08', DATE '2023-07-14', 'complete',  11.00),
                        (6,  3,  8,  DATE '2024-02-20', DATE '2024-03-02', 'complete',  17.00),
                        (7,  4,  5,  DATE '2024-04-01', DATE '2024-04-10', 'complete',  24.00),
                        (8,  5,  6,  DATE '2024-08-15', NULL,              'active',    12.00),
                        (9,  6,  7,  DATE '2023-11-02', DATE '2023-11-12', 'complete',  10.00),
                        (10, 7,  2,  DATE '2024-03-22', DATE '2024-04-02', 'complete',  20.00),
                        (11, 8,  9,  DATE '2024-05-05', DATE '2024-05-13', 'complete',   9.00),
                        (12, 8,  8,  DATE '2024-09-01', NULL,              'active',    15.00),
                        (13, 9,  10, DATE '2023-12-18', DATE '2023-12-30', 'complete',  28.00),
                        (14, 10, 1,  DATE '2024-07-04', NULL,              'active',    21.00),
                        (15, 11, 5,  DATE '2024-02-14', DATE '2024-02-21', 'cancelled', 22.00),
                        (16, 12, 3,  DATE '2023-08-09', DATE '2023-08-20', 'complete',  12.00),
                        (17, 12, 7,  DATE '2024-10-01', NULL,              'active',    11.00),
                        (18, 4,  1,  DATE '2023-06-01', DATE '2023-06-10', 'cancelled', 23.00);

                    INSERT INTO achievements VALUES
                        (1, 1,  'First Pixel',       'Story',     1, 10.00),
                        (2, 1,  'Speed Runner',      'Skill',     5, 50.00),
                        (3, 3,  'Combo Master',      'Skill',     5, 45.00),
                        (4, 6,  'Wave Survivor',     'Endurance', 3, 32.00),
                        (5, 8,  'Lone Wolf',         'Story',     2, 20.00),
                        (6, 10, 'MVP',               'Competitive', 4, 40.00),
                        (7, 5,  'Perfect Pitch',     'Skill',     2, 22.00),
                        (8, 2,  'Lantern Lighter',   'Story',     1, 12.00);

                    INSERT INTO session_achievements VALUES
                        (1,  1, 5, 'Got it on the first try'),
                        (1,  2, 4, NULL),
                        (2,  4, 5, 'Survived round 50'),
                        (3,  3, 5, 'Insane combo streak'),
                        (3,  8, 4, NULL),
                        (5,  7, 3, NULL),
                        (6,  5, 4, 'Sneaky solo run'),
                        (7,  7, 5, 'Loved this one'),
                        (9,  4, 4, NULL),
                        (10, 8, 5, 'Magical ending'),
                        (13, 6, 5, 'Carried the team'),
                        (14, 1, 4, NULL),
                        (14, 2, 3, NULL),
                        (16, 3, 4, 'Almost a perfect run'),
                        (17, 4, NULL, NULL);

                    INSERT INTO teams VALUES
                        (1, 'Aurora Esports',    'Aurora Esports Trust',     45000.00),
                        (2, 'Pinnacle Gaming',   'Pinnacle Holdings',        28000.00),
                        (3, 'Greenleaf Vipers',  'Greenleaf Org',            19500.00),
                        (4, 'Saffron Squadron',  'Saffron Group',            33000.00),
                        (5, 'Westwind Wolves',   'Westwind Corp',            52000.00);

                    INSERT INTO team_memberships VALUES
                        (1, 1, 1,  3500.00, DATE '2023-02-10'),
                        (2, 1, 5,  4200.00, DATE '2023-10-12'),
                        (3, 2, 3,  2200.00, DATE '2023-06-20'),
                        (4, 3, 8,  1500.00, DATE '2024-03-15'),
                        (5, 4, 6,  2800.00, DATE '2023-09-30'),
                        (6, 4, 11, 4500.00, DATE '2024-01-15'),
                        (7, 5, 2,  5000.00, DATE '2024-05-22'),
                        (8, 5, 9,  3700.00, DATE '2023-11-08');

                    INSERT INTO genres VALUES
                        (1, 'Platformer', 'Action'),
                        (2, 'Puzzle',     'Casual'),
                        (3, 'RPG',        'Story'),
                        (4, 'Shooter',    'Action'),
                        (5, 'Strategy',   'Tactical'),
                        (6, 'Rhythm',     'Casual');

                    INSERT INTO player_genres VALUES
                        (1,  3, 5),
                        (1,  5, 4),
                        (2,  1, 5),
                        (2,  4, 4),
                        (3,  2, 5),
                        (4,  1, 4),
                        (5,  4, 5),
                        (5,  6, 3),
                        (6,  3, 5),
                        (7,  5, 5),
                        (8,  3, 4),
                        (9,  2, 5),
                        (10, 5, 4),
                        (11, 1, 5);
                    """,
                    instructions:
                    [
                        "Concept focus: apply this lesson's SQL pattern first.",
                        "Return the count of DISTINCT `region` values in `players` (single scalar)."
                    ],
                    expected: Scalar(5L))),
                (SqlTheme.Animals, Binding(
                    schemaSql: """
                    DROP TABLE IF EXISTS researcher_specialties;
                    DROP TABLE IF EXISTS traits;
                    DROP TABLE IF EXISTS field_assignments;
                    DROP TABLE IF EXISTS sanctuaries;
                    DROP TABLE IF EXISTS sighting_behaviors;
                    DROP TABLE IF EXISTS behaviors;
                    DROP TABLE IF EXISTS sightings;
                    DROP TABLE IF EXISTS species;
                    DROP TABLE IF EXISTS researchers;

                    CREATE TABLE researchers (
                        id INTEGER PRIMARY KEY,
                        first_name VARCHAR NOT NULL,
                        last_name VARCHAR NOT NULL,
                        email VARCHAR NOT NULL,
                        birth_date DATE,
                        home_country VARCHAR NOT NULL,
                        joined_date DATE NOT NULL
                    );

                    CREATE TABLE species (
                        id INTEGER PRIMARY KEY,
                        class_code VARCHAR NOT NULL,
                        common_name VARCHAR NOT NULL,
                        family VARCHAR NOT NULL,
                        description VARCHAR,
                        conservation_cost DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE sightings (
                        id INTEGER PRIMARY KEY,
                        researcher_id INTEGER NOT NULL REFERENCES researchers(id),
                        species_id INTEGER NOT NULL REFERENCES species(id),
                        sighting_date DATE NOT NULL,
                        end_date DATE,
                        status VARCHAR NOT NULL,
                        equipment_cost DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE behaviors (
                        id INTEGER PRIMARY KEY,
                        species_id INTEGER NOT NULL REFERENCES species(id),
                        name VARCHAR NOT NULL,
                        category VARCHAR NOT NULL,
                        difficulty INTEGER NOT NULL,
                        observation_hours DECIMAL(10, 2) NOT NULL
                    );

                    CREATE TABLE sighting_behaviors (
                        sighting_id INTEGER NOT NULL REFERENCES sightings(id),
                        behavior_id INTEGER NOT NULL REFERENCES behaviors(id),
                        rating INTEGER,
                        notes VARCHAR,
                        PRIMARY KEY (sighting_id, behavior_id)
                    );

                    CREATE TABLE sanctuaries (
                        id INTEGER PRIMARY KEY,
                        name VARCHAR NOT NULL,
                        organization VARCHAR NOT NULL,
                        annual_budget DECIMAL(12, 2) NOT NULL
                    );

                    CREATE TABLE field_assignments (
                        id INTEGER PRIMARY KEY,
                        sanctuary_id INTEGER NOT NULL REFERENCES sanctuaries(id),
                        researcher_id INTEGER NOT NULL REFERENCES researchers(id),
                        stipend DECIMAL(10, 2) NOT NULL,
                        assigned_date DATE NOT NULL
                    );

                    CREATE TABLE traits (
                        id INTEGER PRIMARY KEY,
                        name VARCHAR NOT NULL,
                        category VARCHAR NOT NULL
                    );

                    CREATE TABLE researcher_specialties (
                        researcher_id INTEGER NOT NULL REFERENCES researchers(id),
                        trait_id INTEGER NOT NULL REFERENCES traits(id),
                        rating INTEGER NOT NULL,
                        PRIMARY KEY (researcher_id, trait_id)
                    );
                    """,
                    seedSql: """
                    INSERT INTO researchers VALUES
                        (1,  'Ada',      'Lovelace',  'ada@wildlife.example',      DATE '1985-12-10', 'Japan',   DATE '2019-04-12'),
                        (2,  'Grace',    'Hopper',    'grace@wildlife.example',    DATE '1990-09-09', 'Japan',   DATE '2019-08-03'),
                        (3,  'Alan',     'Turing',    'alan@wildlife.example',     DATE '1988-06-23', 'USA',     DATE '2020-01-15'),
                        (4,  'Linus',    'Torvalds',  'linus@wildlife.example',    DATE '1995-12-28', 'USA',     DATE '2020-05-22'),
                        (5,  'Margaret', 'Hamilton',  'margaret@wildlife.example', DATE '1992-08-17', 'Kenya',   DATE '2021-03-08'),
                        (6,  'Dennis',   'Ritchie',   'dennis@wildlife.example',   DATE '1987-09-09', 'Kenya',   DATE '2021-07-19'),
                        (7,  'Anders',   'Hejlsberg', 'anders@wildlife.example',   DATE '1983-12-02', 'Japan',   DATE '2022-02-14'),
                        (8,  'Brendan',  'Eich',      'brendan@wildlife.example',  DATE '1991-07-04', 'Brazil',  DATE '2022-06-30'),
                        (9,  'Guido',    'vanRossum', 'guido@wildlife.example',    DATE '1989-01-31', 'Brazil',  DATE '2022-09-11'),
                        (10, 'Yukihiro', 'Matsumoto', 'yukihiro@wildlife.example', DATE '1994-04-14', 'Japan',   DATE '2023-01-05'),
                        (11, 'Ken',      'Thompson',  'ken@wildlife.example',      DATE '1986-02-04', 'Iceland', DATE '2023-04-18'),
                        (12, 'Rob',      'Pike',      'rob@wildlife.example',      DATE '1993-10-25', 'USA',     DATE '2023-07-22');

                    INSERT INTO species VALUES
                        (1,  'MAM', 'Snow Leopard',         'Felidae',         'Mountain predator of central Asia',          1500.00),
                        (2,  'MAM', 'Bengal Tiger',         'Felidae',         'Apex predator of Indian forests',            1400.00),
                        (3,  'MAM', 'Iberian Lynx',         'Felidae',         'Mediterranean forest cat',                    900.00),
                        (4,  'MAM', 'African Elephant',     'Elephantidae',    'Largest land mammal',                         800.00),
                        (5,  'MAM', 'Asian Elephant',       'Elephantidae',    'Forest-dwelling pachyderm',                   850.00),
                        (6,  'BRD', 'Andean Condor',        'Cathartidae',     'Largest flying bird in the Americas',         600.00),
                        (7,  'BRD', 'Wandering Albatross',  'Cathartidae',     'Longest seabird wingspan',                   1100.00),
                        (8,  'AMP', 'Axolotl',              'Ambystomatidae',  'Neotenic salamander of Mexico',               400.00),
                        (9,  'AMP', 'Tiger Salamander',     'Ambystomatidae',  'Burrowing salamander of North America',       350.00),
                        (10, 'REP', 'Nile Crocodile',       'Crocodylidae',    'Largest African reptile',                     500.00);

                    INSERT INTO sightings VALUES
                        (1,  1,  1,  DATE '2023-03-15', DATE '2023-03-25', 'complete',  2200.00),
                        (2,  1,  6,  DATE '2024-01-10', DATE '2024-01-22', 'complete',  1450.00),
                        (3,  2,  3,  DATE '2023-05-01', DATE '2023-05-15', 'complete',  1300.00),
                        (4,  2,  10, DATE '2024-06-12', NULL,              'active',    2700.00),
                        (5,  3,  4,  DATE '2023-07-08', DATE '2023-07-14', 'complete',  1100.00),
                        (6,  3,  8,  DATE '2024-02-20', DATE '2024-03-02', 'complete',  1700.00),
                        (7,  4,  5,  DATE '2024-04-01', DATE '2024-04-10', 'complete',  2400.00),
                        (8,  5,  6,  DATE '2024-08-15', NULL,              'active',    1200.00),
                        (9,  6,  7,  DATE '2023-11-02', DATE '2023-11-12', 'complete',  1000.00),
                        (10, 7,  2,  DATE '2024-03-22', DATE '2024-04-02', 'complete',  2000.00),
                        (11, 8,  9,  DATE '2024-05-05', DATE '2024-05-13', 'complete',   900.00),
                        (12, 8,  8,  DATE '2024-09-01', NULL,              'active',    1500.00),
                        (13, 9,  10, DATE '2023-12-18', DATE '2023-12-30', 'complete',  2800.00),
                        (14, 10, 1,  DATE '2024-07-04', NULL,              'active',    2100.00),
                        (15, 11, 5,  DATE '2024-02-14', DATE '2024-02-21', 'cancelled', 2200.00),
                        (16, 12, 3,  DATE '2023-08-09', DATE '2023-08-20', 'complete',  1200.00),
                        (17, 12, 7,  DATE '2024-10-01', NULL,              'active',    1100.00),
                        (18, 4,  1,  DATE '2023-06-01', DATE '2023-06-10', 'cancelled', 2300.00);

                    INSERT INTO behaviors VALUES
                        (1, 1,  'Cliff stalking',        'Hunting',     1, 8.00),
                        (2, 1,  'Den marking',           'Social',      1, 3.00),
                        (3, 3,  'Forest patrol',         'Territorial', 5, 45.00),
                        (4, 6,  'Thermal soaring',       'Flight',      3, 32.00),
                        (5, 8,  'Regeneration cycle',    'Biology',     2, 20.00),
                        (6, 10, 'Ambush feeding',        'Hunting',     4, 40.00),
                        (7, 5,  'Trumpet vocalization',  'Social',      2, 22.00),
                        (8, 2,  'Camouflage in shade',   'Stealth',     1, 12.00);

                    INSERT INTO sighting_behaviors VALUES
                        (1,  1, 5, 'Once-in-a-lifetime observation'),
                        (1,  2, 4, NULL),
                        (2,  4, 5, 'Spectacular soaring at high altitude'),
                        (3,  3, 5, 'Tough conditions but worth it'),
                        (3,  8, 4, NULL),
                        (5,  7, 3, NULL),
                        (6,  5, 4, 'Documented in field journal'),
                        (7,  7, 5, 'Best vocal recording yet'),
                        (9,  4, 4, NULL),
                        (10, 8, 5, 'Subject was unusually relaxed'),
                        (13, 6, 5, 'Highlight of the expedition'),
                        (14, 1, 4, NULL),
                        (14, 2, 3, NULL),
                        (16, 3, 4, 'Captured on infrared'),
                        (17, 4, NULL, NULL);

                    INSERT INTO sanctuaries VALUES
                        (1, 'Aurora Wildlife Refuge', 'Aurora Conservation Trust', 45000.00),
                        (2, 'Pinnacle Habitat',       'Pinnacle Holdings',         28000.00),
                        (3, 'Greenleaf Reserve',      'Greenleaf Foundation',      19500.00),
                        (4, 'Saffron Wetlands',       'Saffron Group',             33000.00),
                        (5, 'Westwind Sanctuary',     'Westwind Conservancy',      52000.00);

                    INSERT INTO field_assignments VALUES
                        (1, 1, 1,  3500.00, DATE '2023-02-10'),
                        (2, 1, 5,  4200.00, DATE '2023-10-12'),
                        (3, 2, 3,  2200.00, DATE '2023-06-20'),
                        (4, 3, 8,  1500.00, DATE '2024-03-15'),
                        (5, 4, 6,  2800.00, DATE '2023-09-30'),
                        (6, 4, 11, 4500.00, DATE '2024-01-15'),
                        (7, 5, 2,  5000.00, DATE '2024-05-22'),
                        (8, 5, 9,  3700.00, DATE '2023-11-08');

                    INSERT INTO traits VALUES
                        (1, 'Tracking',         'Field'),
                        (2, 'Photography',      'Documentation'),
                        (3, 'Behavioral notes', 'Documentation'),
                        (4, 'Conservation',     'Field'),
                        (5, 'Genetics',         'Lab'),
                        (6, 'Vocalizations',    'Lab');

                    INSERT INTO researcher_specialties VALUES
                        (1,  3, 5),
                        (1,  5, 4),
                        (2,  1, 5),
                        (2,  4, 4),
                        (3,  2, 5),
                        (4,  1, 4),
                        (5,  4, 5),
                        (5,  6, 3),
                        (6,  3, 5),
                        (7,  5, 5),
                        (8,  3, 4),
                        (9,  2, 5),
                        (10, 5, 4),
                        (11, 1, 5);
                    """,
                    instructions:
                    [
                        "Concept focus: apply this lesson's SQL pattern first.",
                        "Return the count of DISTINCT `home_country` values in `researchers` (single scalar)."
                    ],
                    expected: Scalar(5L)))),
            SqlLessonIntroduced.Of(statements: ["select"], clauses: ["from", "distinct"], aggregates: ["count"]));
    }
}
