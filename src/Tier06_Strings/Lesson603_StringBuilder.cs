/*
 * Builds a randomized StringBuilder lesson. BuildAttempt draws a short list of words and formats
 * them once as quoted C# array elements for the test source, and once as their plain concatenation
 * for the expected result. The generated test invokes the learner's Concat on that array and then
 * on a null array, expecting "" for the null case.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier06_Strings;

/// <summary>Hand-authored family of repeated append into one mutable string buffer.</summary>
public sealed class Lesson603_StringBuilder : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 603,
        Title: "StringBuilder",
        Description: "Looping with `+` on strings gets slow. `StringBuilder` appends efficiently — what games and loggers use when building big text in a loop.",
        Category: LessonCategory.Strings,
        Difficulty: 3,
        Prerequisites: new[] { 601 },
        Tags: new[] { "strings", "stringbuilder", "performance" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // rng.Next(3, 6) gives 3, 4 or 5 elements, and Pick may return the same word more than
        // once.
        var parts = Enumerable.Range(0, rng.Next(3, 6)).Select(_ => Pick(rng, CommonColors)).ToArray();
        // For parts A, B, A this produces the initializer text "A", "B", "A" with each word
        // quoted, while joined below becomes "ABA".
        var partsLit = string.Join(", ", parts.Select(p => $"\"{p}\""));
        var joined = string.Concat(parts);

        var goals = new[]
        {
            "`StringBuilder` collects text with `.Append`, then `.ToString()` produces the final string.",
            "Write a public method: `public string Concat(string[] parts)`",
            "Use a `StringBuilder` to append every element, then return the built string.",
            "For `null` input, return empty string.",
        };

        var hints = new[]
        {
            "Append each array element in order; the builder grows without creating a new string every time.",
            "Create a `StringBuilder`, loop with `foreach`, call `Append` on each part.",
            "Shape: `var sb = new StringBuilder(); foreach (var p in parts) sb.Append(p); return sb.ToString();`",
        };

        const string starter = """
public string Concat(string[] parts)
{
    // StringBuilder + Append loop, then ToString()
    return "";
}
""";

        // The null case is passed as a single element of the argument array, so Concat receives a
        // null parts parameter. The starter returns "" and so passes this null check already, but
        // fails the concatenation check.
        var tests = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("Concat");
if (method == null) { results.Add("FAIL: method 'Concat' not found"); return results.ToArray(); }
var parts = new string[] { {{partsLit}} };
var actual = method.Invoke(s, new object?[] { parts }) as string;
if (actual == "{{joined}}") results.Add("PASS: Concat produced expected string");
else results.Add("FAIL: Concat expected '{{joined}}' but got '" + actual + "'");
var nullActual = method.Invoke(s, new object?[] { (string[]?)null }) as string;
if (nullActual == "") results.Add("PASS: Concat(null) == ''");
else results.Add("FAIL: Concat(null) expected '' but got '" + nullActual + "'");
""");

        var parameters = new Dictionary<string, object?> { ["parts"] = parts };

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
