using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>One theme's schema and seed scripts plus its instructions, hints, starter query and expected result.</summary>
public sealed record SqlThemeBinding(
    string SchemaSql,
    string SeedSql,
    IReadOnlyList<string> Instructions,
    IReadOnlyList<string> Hints,
    string StarterQuery,
    SqlExpectedResult Expected);
