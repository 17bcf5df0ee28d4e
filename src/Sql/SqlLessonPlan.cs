using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>
/// One lesson's worth of content — a <see cref="SqlThemeBinding"/> per <see cref="SqlTheme"/>,
/// the elements the lesson introduces, and optional references and hints.
/// </summary>
public sealed record SqlLessonPlan(
    IReadOnlyDictionary<SqlTheme, SqlThemeBinding> Themes,
    SqlLessonIntroduced Introduced,
    IReadOnlyList<SqlLessonReference>? References = null,
    IReadOnlyList<string>? Hints = null);
