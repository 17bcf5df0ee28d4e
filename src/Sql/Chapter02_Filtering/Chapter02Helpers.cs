using SyleZa.Business.Domain.Lessons.Curriculum.Sql.Themes;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter02_Filtering;

/// <summary>
/// Shared pieces of the Chapter 2 lessons: one-column expected rows, and each theme's schema
/// (Setup) and seed rows (Inserts) from the theme schemas.
/// </summary>
internal static class Chapter02Helpers
{
    public const string TravelSetup = TravelSchema.SchemaSql;
    public const string TravelInserts = TravelSchema.SeedSql;
    public const string VideoGameSetup = VideoGamesSchema.SchemaSql;
    public const string VideoGameInserts = VideoGamesSchema.SeedSql;
    public const string AnimalSetup = AnimalsSchema.SchemaSql;
    public const string AnimalInserts = AnimalsSchema.SeedSql;

    /// <summary>One single-cell row per value.</summary>
    public static object[][] OneCol<T>(params T[] values) => values.Select(v => new object[] { v! }).ToArray();
}
