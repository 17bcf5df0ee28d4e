/*
 * Builds a distinct-count exercise. BuildAttempt draws 8 to 13 numbers from a pool of five and
 * counts the distinct ones with LINQ. It then writes a reflection test that passes the same list
 * to the learner's UniqueCount and compares the result with that count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 504 – HashSet&lt;T&gt; Deduplication.
/// Verifies <c>UniqueCount(List&lt;int&gt;)</c> using a <c>HashSet&lt;int&gt;</c> to count
/// distinct values.
/// </summary>
public sealed class Lesson504_HashSet : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 504,
        Title: "HashSet<T>: Deduplicate",
        Description: "Need unique items only? A HashSet ignores duplicates automatically. " +
                 "You'll count distinct values — handy for tags, visitors, and unique IDs.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new[] { 501 },
        Tags: new[] { "hashset", "dedupe", "collections" },
        EstimatedMinutes: 5);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var pool = new[] { 1, 2, 3, 4, 5 };
        // At least eight picks from five values forces repeats, and the expected count is at most
        // 5; for example, 1, 3, 3, 5, 1, 2, 2, 5 gives 4.
        var seed = Enumerable.Range(0, rng.Next(8, 14)).Select(_ => Pick(rng, pool)).ToList();
        var expected = seed.Distinct().Count();
        var arrayLit = string.Join(", ", seed);

        var instructions = new[]
        {
            "A HashSet keeps only unique values — adding the same number twice still counts as one.",
            "Write a public method: `public int UniqueCount(List<int> values)`",
            "Return the number of distinct values using a `HashSet<int>`."
        };
        var hints = new[]
        {
            "Load the list into a `HashSet<int>` — duplicates collapse to a single entry.",
            "Return how many unique values remain (the set's `.Count`).",
            "Shape: `var set = new HashSet<int>(values); return set.Count;`"
        };
        var replace =
@"public int UniqueCount(System.Collections.Generic.List<int> values)
{
    // HashSet dedupes; return how many unique values
    return 0;
}";
        // Only this single seeded list is tested, and the expected count is written into the test
        // as a literal.
        var testBody = WrapTestBody($@"var method = typeof(Solution).GetMethod(""UniqueCount"");
if (method == null) {{ results.Add(""FAIL: method 'UniqueCount' not found""); return results.ToArray(); }}
var data = new List<int> {{ {arrayLit} }};
var actual = method.Invoke(s, new object?[] {{ data }});
if (actual is int v && v == {expected}) results.Add(""PASS: UniqueCount == {expected}"");
else results.Add(""FAIL: UniqueCount expected {expected} but got "" + actual);");

        var details = new Dictionary<string, object?>
        {
            ["data"] = seed,
            ["expected"] = expected
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
