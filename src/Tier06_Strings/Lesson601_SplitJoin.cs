/*
 * Sets up the split-trim-join lesson with fixed content. The learner writes Pipify, and the
 * generated test calls it through reflection with five inputs, comparing each result to an exact
 * expected string. Nothing depends on the random source, so the parameter dictionary is empty.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier06_Strings;

/// <summary>Hand-authored family of split, trim, join workflows.</summary>
public sealed class Lesson601_SplitJoin : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 601,
        Title: "Split and Join",
        Description: "Comma-separated data is everywhere. Split breaks a line into pieces; Join glues them back with a new separator — essential for logs, imports, and exports.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: new[] { 600 },
        Tags: new[] { "strings", "split", "join" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var goals = new[]
        {
            "Split on a delimiter to get parts, clean each part, then Join with a new separator string.",
            "Write a public method: `public string Pipify(string csv)`",
            "Split the input on commas, trim each piece, then rejoin with `\" | \"` (pipe with spaces).",
            "Example: `\"a,b, c\"` -> `\"a | b | c\"`. Empty or `null` input returns empty string.",
        };

        var hints = new[]
        {
            "Split turns one string into an array of segments; Join does the reverse with a glue string.",
            "After splitting on commas, trim each segment, then join with `\" | \"`.",
            "Shape: `var parts = csv.Split(',');` … trim loop … `return string.Join(\" | \", parts);`",
        };

        // Returning "" means the starter already passes the empty and null probes, leaving the
        // three non-empty probes failing.
        const string starter = """
public string Pipify(string csv)
{
    // Split, Trim each part, Join with " | "
    return "";
}
""";

        // Worked cases: "  trim,  spaces  " splits into "  trim" and "  spaces  ", which trim to
        // "trim | spaces", and "hello" has no comma so it comes back as one piece. An empty string
        // split on a comma yields one empty segment, so joining it returns "" with no special
        // case. A null input needs an explicit guard.
        var tests = WrapTestBody("""
var method = typeof(Solution).GetMethod("Pipify");
if (method == null) { results.Add("FAIL: method 'Pipify' not found"); return results.ToArray(); }
(string? input, string expected)[] probes = {
    ("a,b,c", "a | b | c"),
    ("hello", "hello"),
    ("  trim,  spaces  ", "trim | spaces"),
    ("", ""),
    (null, ""),
};
foreach (var (inp, exp) in probes)
{
    var actual = method.Invoke(s, new object?[] { inp }) as string;
    if (actual == exp) results.Add("PASS: Pipify('" + inp + "') == '" + exp + "'");
    else results.Add("FAIL: Pipify('" + inp + "') expected '" + exp + "' got '" + actual + "'");
}
""");

        var parameters = new Dictionary<string, object?>();

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
