/*
 * Holds the travel dataset as two SQL script constants. SchemaSql drops and recreates nine tables
 * for travelers, destinations, trips, activities, sponsors, sponsorships and interests, and
 * SeedSql fills them with fixed rows. SeedSql contains no CREATE statements, so it only works once
 * SchemaSql has run, and rerunning SchemaSql empties every table. Each script keeps foreign-key
 * order: it drops referencing tables first, and it creates or inserts into referenced tables
 * first. The column layout matches AnimalsSchema table for table, and trips, trip_activities,
 * sponsorships and traveler_interests hold the same values as their counterparts there.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Themes;

/// <summary>
/// Because the class is static and has only const members, it is never instantiated. Each const
/// string is a compile-time constant, so other assemblies that use it keep the value they were
/// built with until they are rebuilt.
/// </summary>
public static class TravelSchema
{
    /// <summary>
    /// IF EXISTS on every DROP keeps the script from failing on a fresh database. The drop order
    /// puts traveler_interests before interests and travelers, and trip_activities before trips and
    /// activities, so no table is dropped while another still references it. trip_activities and
    /// traveler_interests are join tables whose composite primary keys allow a given trip and
    /// activity pair, or traveler and interest pair, only once. trips.end_date,
    /// trip_activities.rating and notes, birth_date and description may be NULL, while
    /// traveler_interests.rating may not. Money columns are DECIMAL(10, 2), holding values up to
    /// 99999999.99, except donation_total at DECIMAL(12, 2).
    /// </summary>
    public const string SchemaSql = """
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
""";

    /// <summary>
    /// Values are positional and ids are explicit, so every tuple must keep the column order of its
    /// CREATE TABLE. As a worked number, trip 1 runs from 2023-03-15 to 2023-03-25, a 10-day
    /// difference, and 10 × Tokyo's avg_daily_cost of 220.00 gives 2200.00, its budget. Trip 2 at
    /// Nairobi gives 12 × 120.00 = 1440.00 against a budget of 1450.00, so budget is not derived
    /// from cost. Travelers 4, 7, 10 and 12 have no sponsorship, and traveler 12 has no interest.
    /// Destinations 4, 7 and 9 have no activity, and only the five active trips lack an end_date.
    /// </summary>
    public const string SeedSql = """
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
""";
}
