/*
 * Generates a find-the-maximum exercise. BuildAttempt draws 5 to 9 random integers, computes their
 * maximum with LINQ at build time, and writes a test that invokes the learner's FindMax twice:
 * once on that list and once on an empty list. The expected maximum is written into the test
 * source as a literal, so the test does not recompute it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 502 – List Iteration.
/// Verifies <c>FindMax(List&lt;int&gt;)</c> using a <c>foreach</c> loop that tracks the
/// running maximum (not LINQ's <c>List.Max()</c>).
/// </summary>
public sealed class Lesson502_ListIteration : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 502,
        Title: "List Iteration: Find Maximum",
        Description: "Finding the biggest number in a list is a classic loop job. You'll walk " +
                 "the list and track the best value so far — a pattern for max, min, and search.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new[] { 501 },
        Tags: new[] { "list", "iteration", "max" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next(5, 10) gives 5..9 elements and each value is 1..199. The list is therefore never
        // empty, and Max cannot throw here.
        var count = rng.Next(5, 10);
        var seed = Enumerable.Range(0, count).Select(_ => rng.Next(1, 200)).ToList();
        // Computed once at build time; for values 12, 187, 40 the test expects 187.
        var expected = seed.Max();
        var arrayLit = string.Join(", ", seed);

        var instructions = new[]
        {
            "Loop the list and keep the largest value you've seen — start from the first element or `int.MinValue`.",
            "Write a public method: `public int FindMax(List<int> numbers)`.",
            "Return the largest value in the list.",
            "For an empty list, return `0` (the tests cover this edge case)."
        };
        var hints = new[]
        {
            "Solve it without LINQ — that's coming in Tier 11. Walk the list with a `foreach` loop.",
            "Start `max` either at the first element (then loop over the rest) or at `int.MinValue` (then loop over everything). Either is fine; the first feels cleaner once you've written both.",
            "Inside the loop, replace `max` whenever you see something larger: `if (x > max) max = x;`."
        };
        var replace =
@"public int FindMax(System.Collections.Generic.List<int> numbers)
{
    // foreach: track the largest (0 if empty)
    return 0;
}";
        // The two checks are independent: the seeded list, and an empty list, for which the
        // instructions require 0. A solution that starts max at int.MinValue with no empty guard
        // passes the first check and fails only the second.
        var testBody = WrapTestBody($@"var method = typeof(Solution).GetMethod(""FindMax"");
if (method == null) {{ results.Add(""FAIL: method 'FindMax' not found""); return results.ToArray(); }}
var seeded = new List<int> {{ {arrayLit} }};
var actual = method.Invoke(s, new object?[] {{ seeded }});
if (actual is int v && v == {expected}) results.Add(""PASS: FindMax seeded == {expected}"");
else results.Add(""FAIL: FindMax expected {expected} but got "" + actual);

var emptyActual = method.Invoke(s, new object?[] {{ new List<int>() }});
if (emptyActual is int e && e == 0) results.Add(""PASS: FindMax(empty) == 0"");
else results.Add(""FAIL: FindMax(empty) expected 0 but got "" + emptyActual);");

        // Keeps the drawn values and their maximum together with the generated text.
        var details = new Dictionary<string, object?>
        {
            ["values"] = seed,
            ["expected"] = expected
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
