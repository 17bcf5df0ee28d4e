using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>
/// The fixed domain themes a SQL Challenge can render in.
/// </summary>
public enum SqlTheme
{
    Travel,
    VideoGames,
    Animals
}

/// <summary>
/// Stable keys and display labels for <see cref="SqlTheme"/>. The keys are the grader-facing
/// contract used in the serialized lesson profile.
/// </summary>
public static class SqlThemes
{
    /// <summary>
    /// Must stay in All, because the base indexes the bindings map with it after checking only All.
    /// </summary>
    public const SqlTheme Default = SqlTheme.Travel;

    /// <summary>
    /// Order here sets the order of missing themes in the build error; keys must stay in step with
    /// ToKey and the converter's Read.
    /// </summary>
    public static readonly IReadOnlyList<SqlTheme> All =
    [
        SqlTheme.Travel,
        SqlTheme.VideoGames,
        SqlTheme.Animals
    ];

    /// <summary>
    /// These keys are persisted in profile JSON, so renaming one breaks reading profiles already
    /// stored.
    /// </summary>
    public static string ToKey(this SqlTheme theme)
    {
        return theme switch
        {
            SqlTheme.Travel => "travel",
            SqlTheme.VideoGames => "video-games",
            SqlTheme.Animals => "animals",
            _ => throw new ArgumentOutOfRangeException(nameof(theme), theme, "Unknown SqlTheme.")
        };
    }

    public static string ToDisplayName(this SqlTheme theme)
    {
        return theme switch
        {
            SqlTheme.Travel => "Travel",
            SqlTheme.VideoGames => "Video Games",
            SqlTheme.Animals => "Animals",
            _ => throw new ArgumentOutOfRangeException(nameof(theme), theme, "Unknown SqlTheme.")
        };
    }
}
