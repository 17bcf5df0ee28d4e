/*
 * Generates a conversion exercise with two methods. BuildAttempt draws 4 to 7 integers and writes
 * a test that passes them as a List<int> to the learner's ToArray and as an int[] to ToList. Each
 * result is compared in order with SequenceEqual. Both methods are looked up before either is
 * called, so a missing method ends the test before anything is invoked.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 506 – Array vs List&lt;T&gt; conversion.
/// Verifies <c>ToArray(List&lt;int&gt;)</c> and <c>ToList(int[])</c> by looping
/// index-by-index — without LINQ's assist methods (those land in Tier 11).
/// </summary>
public sealed class Lesson506_ArrayVsList : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 506,
        Title: "Array vs List: Convert Between",
        Description: "Arrays and lists store the same data differently — fixed vs growable. " +
                 "Converting between them is a everyday task you'll do when APIs expect one shape or the other.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new[] { 501 },
        Tags: new[] { "array", "list", "conversion" },
        EstimatedMinutes: 5);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Count is 4..7 and values are 1..99. One literal built from this seed fills both the
        // source list and the source array, so both directions are checked against identical data.
        var seed = Enumerable.Range(0, rng.Next(4, 8)).Select(_ => rng.Next(1, 100)).ToArray();
        var arrayLit = string.Join(", ", seed);

        var instructions = new[]
        {
            "Copy element by element: size the destination, then loop by index to transfer each value.",
            "Write two public methods that move integers between a `List<int>` and an `int[]`:",
            "  `public int[] ToArray(List<int> list)` — copy every element into a new `int[]` of the same length.",
            "  `public List<int> ToList(int[] array)` — copy every element into a new `List<int>` of the same length.",
            "You can solve both with a `for` loop using the techniques from earlier lessons (size first, then assign by index). LINQ's one-liner equivalents (`.ToArray()` / `.ToList()`) get a dedicated lesson in Tier 11."
        };
        var hints = new[]
        {
            "`int[]`: size with `new int[list.Count]`, then loop and assign `result[i] = list[i]`.",
            "`List<int>`: start with `new List<int>(array.Length)` (pre-sized for efficiency), then loop and `result.Add(array[i])`.",
            "When to pick which: `List<T>` is flexible (grows on `Add`); `T[]` is fixed-size, has slightly less overhead, and is the right answer when you know the length up front."
        };
        // Both starter bodies return empty collections, so they compile but fail both checks,
        // because the seed is never empty.
        var replace =
@"public int[] ToArray(System.Collections.Generic.List<int> list)
{
    return Array.Empty<int>();
}

public System.Collections.Generic.List<int> ToList(int[] array)
{
    return new System.Collections.Generic.List<int>();
}";
        // GetMethod with only a name throws AmbiguousMatchException if Solution declares overloads
        // of ToArray or ToList. SequenceEqual needs the same length and order, so a reversed or
        // shortened copy fails. The is patterns also require the exact result types int[] and
        // List<int>.
        var testBody = WrapTestBody($@"var toArr = typeof(Solution).GetMethod(""ToArray"");
var toList = typeof(Solution).GetMethod(""ToList"");
if (toArr == null) {{ results.Add(""FAIL: method 'ToArray' not found""); return results.ToArray(); }}
if (toList == null) {{ results.Add(""FAIL: method 'ToList' not found""); return results.ToArray(); }}

var sourceList = new List<int> {{ {arrayLit} }};
var arr = toArr.Invoke(s, new object?[] {{ sourceList }});
if (arr is int[] a && a.SequenceEqual(sourceList)) results.Add(""PASS: ToArray round-trip"");
else results.Add(""FAIL: ToArray did not match source list"");

var sourceArr = new int[] {{ {arrayLit} }};
var list = toList.Invoke(s, new object?[] {{ sourceArr }});
if (list is List<int> l && l.SequenceEqual(sourceArr)) results.Add(""PASS: ToList round-trip"");
else results.Add(""FAIL: ToList did not match source array"");");

        // Keeps the drawn integers with the generated text.
        var details = new Dictionary<string, object?>
        {
            ["data"] = seed
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
