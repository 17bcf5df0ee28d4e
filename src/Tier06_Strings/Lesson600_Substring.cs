/*
 * Defines the Substring lesson, whose content is the same on every attempt. It has fixed goals and
 * hints, a starter that returns an empty string, and four reflection probes against a public
 * FirstNChars method on Solution. The probes cover a normal slice, a count past the end of the
 * text, a zero count and a null text, and the parameter dictionary stays empty because nothing is
 * drawn from the random source.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier06_Strings;

/// <summary>Hand-authored family of text as character slices and safe bounds.</summary>
public sealed class Lesson600_Substring : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 600,
        Title: "Substring",
        Description: "Strings are sequences of characters — sometimes you only want the start. `Substring` slices text safely when you guard length and null input.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: new[] { 107 },
        Tags: new[] { "strings", "substring" },
        EstimatedMinutes: 6);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var goals = new[]
        {
            "`Substring(start, length)` copies part of a string — clamp `n` so you never read past the end.",
            "Write a public method: `public string FirstNChars(string text, int n)`",
            "Return the first `n` characters of `text`.",
            "If `n` is greater than `text.Length`, return `text` unchanged.",
            "If `text` is `null`, return an empty string.",
        };

        var hints = new[]
        {
            "`text.Substring(start, length)` returns a slice — `start` is the index to begin at and `length` is how many characters to take.",
            "`Substring` throws `ArgumentOutOfRangeException` if you ask for more characters than exist — use `Math.Min(n, text.Length)` (or an explicit `if`) to clamp.",
            "Don't forget the two edge cases the tests exercise: `n <= 0` should give an empty string, and `null` input should also give an empty string (not throw).",
        };

        // The starter compiles and returns "", so it already passes the zero-count and null probes
        // but fails the other two.
        const string starter = """
public string FirstNChars(string text, int n)
{
    // null/short guards, then Substring from index 0
    return "";
}
""";

        // Traced expectations: ("Adventure", 3) gives "Adv"; ("C#", 5) must be clamped to the
        // two-character length and return "C#" rather than throw; ("hello", 0) gives ""; (null, 3)
        // gives "". The object?[] argument array lets a null text reach the method. `as string`
        // turns a non-string result into null, which then fails the comparison.
        var tests = WrapTestBody("""
var method = typeof(Solution).GetMethod("FirstNChars");
if (method == null) { results.Add("FAIL: method 'FirstNChars' not found"); return results.ToArray(); }
(string? text, int n, string exp)[] probes = {
    ("Adventure", 3, "Adv"),
    ("C#", 5, "C#"),
    ("hello", 0, ""),
    (null, 3, ""),
};
foreach (var (t, n, e) in probes)
{
    var actual = method.Invoke(s, new object?[] { t, n }) as string;
    if (actual == e) results.Add("PASS: FirstNChars matches for input");
    else results.Add("FAIL: FirstNChars(" + (t ?? "null") + ", " + n + ") expected '" + e + "' got '" + actual + "'");
}
""");

        var parameters = new Dictionary<string, object?>();

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
