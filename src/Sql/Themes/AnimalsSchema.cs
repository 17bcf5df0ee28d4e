/*
 * Holds two SQL scripts as constants for a field-study dataset of researchers, species, sightings,
 * observed behaviors, sanctuaries, assignments and traits. SchemaSql drops and recreates all nine
 * tables. SeedSql only inserts rows, so it must run after SchemaSql, and running SchemaSql again
 * discards every seeded row. Both scripts keep foreign-key order. Drops go from referencing tables
 * to referenced ones, while creates and inserts go the other way, so no statement points at a
 * table or row that does not exist yet. Table shapes match TravelSchema column for column under
 * other names, and the sightings rows repeat its trips rows value for value.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Themes;

/// <summary>
/// Animal observation and conservation field-study schema reference + seed data.
/// </summary>
public static class AnimalsSchema
{
    /// <summary>
    /// DROP TABLE IF EXISTS lets the script run against an empty database as well as one that
    /// already holds these tables. The two link tables, sighting_behaviors and
    /// researcher_specialties, use a composite primary key, so each pair of ids can occur at most
    /// once. Nullable columns are birth_date, description, end_date, notes and
    /// sighting_behaviors.rating; researcher_specialties.rating is NOT NULL. DECIMAL(10, 2) keeps
    /// two fractional digits and at most eight before the point, so it holds values up to
    /// 99999999.99; annual_budget's DECIMAL(12, 2) allows ten digits before the point.
    /// </summary>
    public const string SchemaSql = """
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
""";

    /// <summary>
    /// Every INSERT gives its ids explicitly and lists values by position, so each tuple must
    /// follow the column order of its CREATE TABLE; adding or reordering a column there breaks
    /// these rows. The data has gaps that only outer joins keep. Researchers 4, 7, 10 and 12 have
    /// no field assignment, and researcher 12 has no specialty. Species 4, 7 and 9 have no
    /// behaviors, and sightings 4, 8, 11, 12, 15 and 18 have no behavior rows. Of the 18 sightings,
    /// 11 are complete, 5 are active and 2 are cancelled, and exactly the active ones have a NULL
    /// end_date. Only sighting 17's behavior row has a NULL rating.
    /// </summary>
    public const string SeedSql = """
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
""";
}
