/*
 * Produces a safe-parsing lesson whose only random element is one valid number. BuildAttempt
 * places that number in the generated test as both the text to parse and the expected result.
 * Alongside it are fixed probes for non-numeric, empty, null and padded input, each paired with a
 * fallback that the learner's ParseOrDefault must return when parsing fails.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier06_Strings;

/// <summary>Hand-authored family of safe numeric parsing with fallback branches.</summary>
public sealed class Lesson604_TryParse : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 604,
        Title: "int.TryParse (Safe Parsing)",
        Description: "User input isn't always a valid number. `TryParse` asks safely — no crash — and you pick a fallback when parsing fails.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: new[] { 600 },
        Tags: new[] { "strings", "parse", "int.TryParse" },
        EstimatedMinutes: 5);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // A value from 1 to 999, written into the test source both inside quotes as input text and
        // bare as the expected int.
        var good = rng.Next(1, 1000);

        var goals = new[]
        {
            "`int.TryParse` returns true when the text is a valid int and puts the value in an `out` parameter.",
            "Write a public method: `public int ParseOrDefault(string text, int fallback)`",
            "Use `int.TryParse` to convert `text` to an `int`.",
            "If the parse succeeds, return the parsed value; otherwise return `fallback`.",
        };

        var hints = new[]
        {
            "TryParse avoids exceptions — use the bool result to decide which value to return.",
            "On success return the parsed int; on failure return `fallback`.",
            "Shape: `if (int.TryParse(text, out int value)) return value; else return fallback;`",
        };

        const string starter = """
public int ParseOrDefault(string text, int fallback)
{
    // TryParse: parsed value or fallback
    return 0;
}
""";

        // int.TryParse returns false for "abc", "" and null, so those probes expect their
        // fallbacks -1, 0 and 99. Its default integer style allows surrounding whitespace, so "
        // 12  " parses to 12. The `actual is int v` pattern unboxes the reflection result and
        // treats a null or non-int result as a failure.
        var tests = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("ParseOrDefault");
if (method == null) { results.Add("FAIL: method 'ParseOrDefault' not found"); return results.ToArray(); }
(string? text, int fb, int exp)[] probes = {
    ("{{good}}", 42, {{good}}),
    ("abc", -1, -1),
    ("", 0, 0),
    (null, 99, 99),
    ("  12  ", 0, 12),
};
foreach (var (t, fb, exp) in probes)
{
    var actual = method.Invoke(s, new object?[] { t, fb });
    if (actual is int v && v == exp) results.Add("PASS: ParseOrDefault('" + t + "'," + fb + ") == " + exp);
    else results.Add("FAIL: ParseOrDefault('" + t + "'," + fb + ") expected " + exp + " got " + actual);
}
""");

        var parameters = new Dictionary<string, object?> { ["good"] = good };

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
