/*
 * Holds a sample database as two SQL scripts in string constants. One builds nine related tables
 * of players, games, play sessions, achievements, teams, team memberships, genres and the links
 * between them, and the other fills those tables with fixed rows. The schema script must run
 * before the seed script, because the inserts target the tables it creates and rely on their exact
 * column order. Running the schema script again wipes every table, so the pair can reset the
 * database to the same known state any number of times. Each constant is a single text made of
 * several semicolon-separated statements.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Themes;

/// <summary>
/// Both members are const, so their text is copied at compile time into any assembly that reads
/// them. An edit to a script here takes effect in those callers only after they are rebuilt. The
/// seed inserts name no columns and fill them by position. Any column added, removed or reordered
/// in SchemaSql therefore needs the same change in every matching row of SeedSql, or the inserts
/// fail or put values in the wrong columns.
/// </summary>
public static class VideoGamesSchema
{
    /// <summary>
    /// Drops run children first: player_genres, team_memberships, session_achievements and
    /// play_sessions go before the genres, teams, achievements, games and players they reference,
    /// so no table is dropped while another still points at it. IF EXISTS lets the first run on an
    /// empty database succeed. Creates then run parents first, so every REFERENCES target exists
    /// when it is declared. The link tables session_achievements and player_genres are keyed on
    /// their id pair, so inserting the same pair twice fails. DECIMAL(10, 2) holds up to 8 digits
    /// before the point, and total_winnings holds up to 10.
    /// </summary>
    public const string SchemaSql = @"DROP TABLE IF EXISTS player_genres;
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
);";

    /// <summary>
    /// Rows go in parents first, in table-creation order, so every referenced id already exists
    /// when it is used. Sessions with status 'active' have a NULL end_date, while 'cancelled' ones
    /// still carry both dates and their hours. Several gaps are present: players 4, 7, 10 and 12
    /// have no team membership, player 12 rates no genre, games 4, 7 and 9 have no achievements,
    /// and session 17's only achievement has a NULL rating. A LEFT JOIN from players to
    /// team_memberships returns NULL team columns for those four players. Summing hours_played for
    /// player 1 gives 22.00 + 14.50 = 36.50.
    /// </summary>
    public const string SeedSql = @"INSERT INTO players VALUES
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
    (11, 1, 5);";
}
