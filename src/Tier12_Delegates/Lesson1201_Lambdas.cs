
/*
 * Generates a closure challenge. A random factor is chosen, the test calls MakeMultiplier with it
 * through reflection, and the returned Func<int, int> is checked on three inputs.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier12_Delegates;

public sealed class Lesson1201_Lambdas : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1201,
        Title: "Lambda Expressions",
        Description: "Lambdas are tiny functions you write on the spot — and they can remember variables from where they were created.",
        Category: LessonCategory.Delegates,
        Difficulty: 3,
        Prerequisites: [1200],
        Tags: ["lambdas", "closures"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The factor is 2 to 7, so the starter's identity lambda can never pass: fn(3) would
        // return 3 instead of at least 6.
        var factor = rng.Next(2, 8);
        var tutorial = new[]
        {
            "A factory method can hand back a custom function — the lambda **closes over** `factor` so it remembers the value later.",
            "Write `public Func<int, int> MakeMultiplier(int factor)`.",
            "Return a lambda: input `n` → output `n * factor`."
        };
        var hints = new[]
        {
            "Return shape: `return n => n * ___;` — the blank is a parameter from the outer method.",
            "The lambda \"remembers\" `factor` even after `MakeMultiplier` returns — that's a closure.",
            "Callers get a `Func<int,int>` they can invoke like `fn(3)`."
        };
        var starter = """
public System.Func<int, int> MakeMultiplier(int factor)
{
    // return a lambda that captures factor from this scope
    return n => n;
}
""";
        // Only {{factor}} is interpolated, and it appears as a literal both in the argument and in
        // the expected products. A result that is not a Func<int, int> fails early. With factor 5
        // the checks are fn(3) == 15, fn(7) == 35 and fn(0) == 0.
        var test = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("MakeMultiplier");
if (method == null) { results.Add("FAIL: method 'MakeMultiplier' not found"); return results.ToArray(); }
var fn = method.Invoke(s, new object?[] { {{factor}} }) as Func<int, int>;
if (fn == null) { results.Add("FAIL: MakeMultiplier didn't return a Func<int,int>"); return results.ToArray(); }
if (fn(3) == 3 * {{factor}} && fn(7) == 7 * {{factor}} && fn(0) == 0) results.Add("PASS: closure multiplies by {{factor}}");
else results.Add("FAIL: MakeMultiplier({{factor}}) lambda produced wrong values");
""");
        // The factor is stored under the key "multiplier", not "factor".
        var scenario = new Dictionary<string, object> { ["multiplier"] = factor };
        return new BuiltAttempt(tutorial, hints, starter, test, scenario);
    }
}
