
/*
 * Builds a randomized LINQ Where challenge. BuildAttempt draws a cutoff and ten numbers, then
 * works out the correct filtered list itself. Both the cutoff and the answer are written into the
 * instruction text and into the generated test source. The returned BuiltAttempt holds tutorial
 * lines, hints, a starter that compiles but returns an empty list, the test body, and a scenario
 * recording the drawn values.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier11_Linq;

public sealed class Lesson1100_Where : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1100,
        Title: "LINQ Where",
        Description: "Big list, only want some items? LINQ's Where filters in one readable line — no manual loop required.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: [502],
        Tags: ["linq", "where", "filter"],
        EstimatedMinutes: 7,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The upper bound is exclusive, so the cutoff is 20 to 59 and each item below is 1 to 99.
        var threshold = rng.Next(20, 60);
        var items = Enumerable.Range(0, 10).Select(_ => rng.Next(1, 100)).ToList();
        // Strict greater-than keeps the input order and drops values equal to the cutoff; for
        // example, cutoff 40 and items 12, 40, 77 give just 77. If nothing passes, csvExpected is
        // empty and the test's expected initializer becomes an empty list, which still compiles.
        var expected = items.Where(x => x > threshold).ToList();
        var csvItems = string.Join(", ", items);
        var csvExpected = string.Join(", ", expected);

        var tutorial = new[]
        {
            "You have a list of numbers — you only need the ones above a cutoff. LINQ `Where` solves that without a `foreach`.",
            "Write `public List<int> GreaterThan(List<int> numbers)`.",
            $"Return only values greater than `{threshold}` using `Where`, then `.ToList()`."
        };
        var hints = new[]
        {
            "`Where` takes a lambda that returns true or false for each element.",
            "Predicate shape: `n => n > ___` — keep only elements where the lambda is true.",
            "Chain `.ToList()` at the end to turn the filtered sequence back into a `List<int>`."
        };
        var starter = """
public System.Collections.Generic.List<int> GreaterThan(System.Collections.Generic.List<int> numbers)
{
    // Where keeps items matching your condition; ToList materializes the result
    return new System.Collections.Generic.List<int>();
}
""";
        // With $$, only double braces interpolate, so single braces stay literal C# in the
        // generated body. The body relies on results and s already being in scope where it is
        // placed. SequenceEqual makes element order part of the check.
        var test = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("GreaterThan");
if (method == null) { results.Add("FAIL: method 'GreaterThan' not found"); return results.ToArray(); }
var input = new List<int> { {{csvItems}} };
var actual = method.Invoke(s, new object?[] { input }) as List<int>;
var expected = new List<int> { {{csvExpected}} };
if (actual != null && actual.SequenceEqual(expected)) results.Add("PASS: GreaterThan filtered correctly");
else results.Add("FAIL: expected [" + string.Join(",", expected) + "] but got [" + (actual == null ? "null" : string.Join(",", actual)) + "]");
""");
        var scenario = new Dictionary<string, object> { ["threshold"] = threshold, ["items"] = items };
        return new BuiltAttempt(tutorial, hints, starter, test, scenario);
    }
}
