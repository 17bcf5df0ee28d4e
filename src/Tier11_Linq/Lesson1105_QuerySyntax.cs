/*
 * Builds the LINQ query-syntax lesson: instructions, hints, a starter returning an empty list, and
 * a test built from random data. BuildAttempt draws eight numbers, computes the expected odd
 * squares with method syntax at build time, and writes both lists into the test text as collection
 * initializers. The drawn sample is also recorded under "items".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier11_Linq;

public sealed class Lesson1105_QuerySyntax : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1105,
        Title: "LINQ Query Syntax",
        Description: "LINQ has two faces — method chains and readable query syntax that looks like a tiny SQL sentence.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: new[] { 1101 },
        Tags: new[] { "linq", "query-syntax" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "Filter odd numbers and square them — query syntax reads like English: from → where → select.",
            "Write `public List<int> SquareOdds(List<int> numbers)`.",
            "Use query syntax: `from n in numbers where n % 2 == 1 select n * n`.",
            "Materialize with `.ToList()` and return."
        };

        var tips = new List<string>
        {
            "Query form: `from ___ in numbers where ___ select ___`",
            "Odd check: `n % 2 == ___`",
            "Assign to a variable, then `return ___.ToList();` — query syntax compiles to the same methods you already know."
        };

        var template = """
public System.Collections.Generic.List<int> SquareOdds(System.Collections.Generic.List<int> numbers)
{
    // from / where / select — then ToList()
    return new System.Collections.Generic.List<int>();
}
""";

        // There are eight draws, each 1 to 19 because Next's upper bound is exclusive. Duplicates
        // are possible, and so is a sample with no odd numbers, which leaves expected empty.
        var sample = Enumerable.Range(1, 8).Select(_ => rng.Next(1, 20)).ToList();
        // This uses the same filter and projection as the query form, in the same order. For
        // example, [4, 7, 12, 3, 15, 8, 1, 10] gives [49, 9, 225, 1].
        var expected = sample.Where(n => n % 2 == 1).Select(n => n * n).ToList();
        var sampleInit = string.Join(", ", sample);
        var expectedInit = string.Join(", ", expected);

        // In this $$ raw string, the initializer braces stay literal and {{...}} interpolates, so
        // an empty expected list still produces valid code. The result is cast with as, so a
        // return that is not a List<int> counts as null. SequenceEqual requires both the same
        // values and the same order.
        var testBody = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("SquareOdds");
if (method == null) { results.Add("FAIL: method 'SquareOdds' not found"); return results.ToArray(); }
var input = new List<int> { {{sampleInit}} };
var actual = method.Invoke(s, new object?[] { input }) as List<int>;
var expected = new List<int> { {{expectedInit}} };
if (actual != null && actual.SequenceEqual(expected)) results.Add("PASS: SquareOdds matches expected");
else results.Add("FAIL: expected [" + string.Join(",", expected) + "] but got [" + (actual == null ? "null" : string.Join(",", actual)) + "]");
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object> { ["items"] = sample }, null);
    }
}
