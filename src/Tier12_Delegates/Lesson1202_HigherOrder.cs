
/*
 * Produces a higher-order method challenge. Five random numbers are written into a test that
 * passes them to the student's Transform twice, once with a negating lambda and once with a
 * doubling one. Unlike the LINQ lessons, the expected lists are not computed at generation time;
 * the generated test builds them at run time with Select over the same input.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier12_Delegates;

public sealed class Lesson1202_HigherOrder : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1202,
        Title: "Higher-Order Methods",
        Description: "Higher-order methods accept other functions as arguments — you choose the transformation, they run the loop.",
        Category: LessonCategory.Delegates,
        Difficulty: 4,
        Prerequisites: [1201],
        Tags: ["higher-order", "delegates"],
        EstimatedMinutes: 8,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "Instead of writing separate methods for \"double each\" and \"negate each\", pass the rule as a `Func`.",
            "Write `public List<int> Transform(List<int> source, Func<int, int> mapper)`.",
            "Loop `source`, call `mapper` on each element, collect results in a new list.",
            "Implement with `foreach` — don't use LINQ `Select` here."
        };
        var hints = new[]
        {
            "Create `var list = new List<int>();` before the loop.",
            "`foreach (var x in source) list.Add(mapper(___));`",
            "Return the list — callers supply lambdas like `x => -x` or `x => x * 2`."
        };
        // The starter already creates and returns the list, so it compiles and fails only because
        // nothing is added to it.
        var starter = """
public System.Collections.Generic.List<int> Transform(
    System.Collections.Generic.List<int> source,
    System.Func<int, int> mapper)
{
    var list = new System.Collections.Generic.List<int>();
    // foreach + mapper(...) — you supply the loop, caller supplies the rule
    return list;
}
""";
        // Values are 1 to 19; for example, 4 and 9 give -4, -9 when negated and 8, 18 when
        // doubled.
        var items = Enumerable.Range(0, 5).Select(_ => rng.Next(1, 20)).ToList();
        var csv = string.Join(", ", items);
        // The same input list is passed to both calls, and the checks compare only the returned
        // sequences, so nothing here checks whether Transform uses foreach or Select. A null
        // result or a different element order fails.
        var test = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("Transform");
if (method == null) { results.Add("FAIL: method 'Transform' not found"); return results.ToArray(); }
var input = new List<int> { {{csv}} };
Func<int, int> neg = x => -x;
Func<int, int> dbl = x => x * 2;
var expectedNeg = input.Select(neg).ToList();
var expectedDbl = input.Select(dbl).ToList();
var actualNeg = method.Invoke(s, new object?[] { input, neg }) as List<int>;
var actualDbl = method.Invoke(s, new object?[] { input, dbl }) as List<int>;
if (actualNeg != null && actualNeg.SequenceEqual(expectedNeg)) results.Add("PASS: Transform negate");
else results.Add("FAIL: Transform negate mismatch");
if (actualDbl != null && actualDbl.SequenceEqual(expectedDbl)) results.Add("PASS: Transform double");
else results.Add("FAIL: Transform double mismatch");
""");
        var scenario = new Dictionary<string, object> { ["items"] = items };
        return new BuiltAttempt(tutorial, hints, starter, test, scenario);
    }
}
