namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript;

/// <summary>
/// Escape a string for embedding in a C# double-quoted literal that will be
/// rendered into a JavaScript source file. JS string escapes use `\n`, `\r`,
/// `\\`, `\"` — these don't collide with regex special chars, so it's safe to
/// just encode them here.
/// </summary>
internal static class JavaScriptLessonHelpers {
    /// <summary>
    /// Backslashes must be doubled first, because the later replacements insert backslashes of
    /// their own. For example, a\"b becomes a\\\"b. A null input gives an empty string.
    /// </summary>
    public static string Js(string? s) =>
        (s ?? string.Empty)
            .Replace("\\", "\\\\")
            .Replace("\"", "\\\"")
            .Replace("\n", "\\n")
            .Replace("\r", "\\r");
}
