/*
 * Produces an attempt for a list-building exercise. BuildAttempt picks three distinct city names,
 * lists them in order in the instructions, and embeds them as string literals in a reflection test
 * that invokes BuildCities. The test then compares the returned List<string> with them element by
 * element. The same ordered seed feeds the instructions, the expected list and the details map, so
 * they stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 501 – List&lt;T&gt; Basics.
/// Verifies a <c>BuildCities()</c> method that appends three cities in order into a new
/// <c>List&lt;string&gt;</c> via <c>.Add()</c>.
/// </summary>
public sealed class Lesson501_ListBasics : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 501,
        Title: "List<T> Basics",
        Description: "Unlike arrays, lists grow as you add items. You'll build a city " +
                 "list with `.Add()` — the flexible collection you'll reach for when " +
                 "size isn't known upfront.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new[] { 500 },
        Tags: new[] { "list", "generics", "collections" },
        EstimatedMinutes: 6);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Three picks are made, and Distinct keeps first occurrences in order, so duplicate draws
        // shrink the list. For example, picks X, Y, X give [X, Y].
        var seed = Enumerable.Range(0, 3).Select(_ => Pick(rng, CommonPlaces)).Distinct().ToList();
        // Each pass appends one more pick and deduplicates again, repeating until three distinct
        // names remain. This can only finish if CommonPlaces holds at least three distinct
        // entries.
        while (seed.Count < 3) // keep exactly 3 distinct
        {
            seed.Add(Pick(rng, CommonPlaces));
            seed = seed.Distinct().ToList();
        }
        // Wraps each name in double quotes so the list can be spliced into C# source; X, Y, Z
        // becomes "X", "Y", "Z".
        var expectedLit = string.Join(", ", seed.Select(i => $"\"{i}\""));

        var instructions = new[]
        {
            "`List<T>` starts empty; each `.Add(item)` appends to the end in order.",
            "Write a public method: `public List<string> BuildCities()`",
            $"Create a new `List<string>` and call `.Add()` to append each of these in order: `{string.Join(", ", seed)}`.",
            "Return the list."
        };
        var hints = new[]
        {
            "`List<string>` is a growable sequence — you don't pick the size upfront.",
            "Create the list, call `.Add` once per city from the instructions (in order), then return it.",
            "Shape: `list.Add(\"___\");` repeated for each city, then `return list;`"
        };
        var replace =
@"public System.Collections.Generic.List<string> BuildCities()
{
    var list = new System.Collections.Generic.List<string>();
    // add the required cities
    return list;
}";
        // This is a plain verbatim string joined with expectedLit by concatenation, not
        // interpolation, so its braces stay single. Any return that is not a List<string>,
        // including null, reaches the final FAIL.
        var testBody = WrapTestBody(@"var method = typeof(Solution).GetMethod(""BuildCities"");
if (method == null) { results.Add(""FAIL: method 'BuildCities' not found""); return results.ToArray(); }
var ret = method.Invoke(s, null);
if (ret is List<string> list)
{
    var expected = new List<string> { " + expectedLit + @" };
    if (list.Count == expected.Count && list.SequenceEqual(expected)) results.Add(""PASS: list matches expected order"");
    else results.Add(""FAIL: expected ["" + string.Join("","", expected) + ""] but got ["" + string.Join("","", list) + ""]"");
}
else results.Add(""FAIL: BuildCities did not return List<string>"");");

        var details = new Dictionary<string, object?>
        {
            ["items"] = seed,
            ["itemsDisplay"] = string.Join(", ", seed)
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
