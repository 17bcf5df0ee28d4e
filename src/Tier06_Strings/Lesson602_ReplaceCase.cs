/*
 * Generates a randomized uppercase-and-replace lesson. BuildAttempt picks a lowercase target word
 * and an uppercase replacement, then writes both into the goal text, the generated test probes and
 * the parameters. The learner's Shout must uppercase first, so the replacement has to search for
 * the target in its uppercase form. The test checks this through reflection on Solution.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier06_Strings;

/// <summary>Hand-authored family of uppercase methods plus targeted replacement.</summary>
public sealed class Lesson602_ReplaceCase : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 602,
        Title: "Replace and Case",
        Description: "Text cleanup is built in: uppercase everything, swap a word for another. You'll chain case and replace methods — common for normalizing user input.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: new[] { 600 },
        Tags: new[] { "strings", "replace", "case" },
        EstimatedMinutes: 6);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Targets are lowercase, so the probe sentence only contains the uppercase form after
        // uppercasing runs. Replacements are already uppercase, so they pass unchanged into the
        // expected output.
        var target = Pick(rng, new[] { "night", "day", "rain", "sun" });
        var replacement = Pick(rng, new[] { "STAR", "MOON", "STORM", "BEAM" });

        var goals = new[]
        {
            "Strings are immutable — each method returns a new string; chain ToUpper then Replace.",
            "Write a public method: `public string Shout(string text)`",
            $"Uppercase the whole string, then replace every `\"{target.ToUpperInvariant()}\"` with `\"{replacement}\"`.",
            "For a `null` input, return empty string.",
        };

        var hints = new[]
        {
            "`string.ToUpperInvariant()` returns an uppercase copy using the *invariant* (culture-neutral) casing rules — preferred over plain `ToUpper()` whenever the result will be compared against a fixed string, because some cultures (most famously Turkish) uppercase `i` differently.",
            "`string.Replace(oldValue, newValue)` returns a new string with every occurrence of `oldValue` swapped out — `string` is immutable, so the original is unchanged.",
            "Two-step approach: uppercase first, then replace. Order matters because the substring you're replacing is already uppercase in the instructions.",
        };

        const string starter = """
public string Shout(string text)
{
    // ToUpperInvariant, then Replace the target word
    return "";
}
""";

        // The uppercased target is stored in the parameters; the goal line computes the same value
        // inline from target.
        var upTarget = target.ToUpperInvariant();

        // Trace with target "rain" and replacement "STORM": "the rain is here" uppercases to "THE
        // RAIN IS HERE", and replacing RAIN yields "THE STORM IS HERE". The "no match" probe
        // checks that uppercasing still happens when nothing is replaced, and the null probe
        // expects "".
        var tests = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("Shout");
if (method == null) { results.Add("FAIL: method 'Shout' not found"); return results.ToArray(); }
(string? input, string expected)[] probes = {
    ("the {{target}} is here", "THE {{replacement}} IS HERE"),
    ("no match", "NO MATCH"),
    (null, ""),
};
foreach (var (inp, exp) in probes)
{
    var actual = method.Invoke(s, new object?[] { inp }) as string;
    if (actual == exp) results.Add("PASS: Shout matched for input");
    else results.Add("FAIL: Shout('" + inp + "') expected '" + exp + "' got '" + actual + "'");
}
""");

        var parameters = new Dictionary<string, object?>
        {
            ["target"] = target,
            ["replacement"] = replacement,
            ["upTarget"] = upTarget,
        };

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
