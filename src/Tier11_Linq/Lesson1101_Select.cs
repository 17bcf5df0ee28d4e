
/*
 * Generates a Select challenge in which the student squares every element. Six random numbers are
 * drawn and squared here to get the answer, and both lists are written as literals into the test,
 * so each attempt is graded against its own data. Nothing is filtered, so the input and expected
 * lists always have the same length.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier11_Linq;

public sealed class Lesson1101_Select : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1101,
        Title: "LINQ Select",
        Description: "Transform every item in a list at once — Select maps each value to something new while keeping the same count.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: [1100],
        Tags: ["linq", "select", "project"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "Need every number squared? Instead of looping and building a new list by hand, `Select` transforms each element in one pass.",
            "Write `public List<int> SquareAll(List<int> numbers)`.",
            "Use `Select` to return a new list where each input `n` becomes `n * n`."
        };
        var hints = new[]
        {
            "`Select` runs your lambda once per element — one in, one out.",
            "Transformation lambda: `n => n * ___`",
            "End with `.ToList()` — `Select` alone returns a lazy sequence."
        };
        var starter = """
public System.Collections.Generic.List<int> SquareAll(System.Collections.Generic.List<int> numbers)
{
    // Select projects each n to a new value — same length as input
    return new System.Collections.Generic.List<int>();
}
""";
        // Values 1 to 14 keep every square at most 196; for example, 3 and 14 become 9 and 196.
        var items = Enumerable.Range(0, 6).Select(_ => rng.Next(1, 15)).ToList();
        var csvItems = string.Join(", ", items);
        var squared = items.Select(x => x * x).ToList();
        var csvExpected = string.Join(", ", squared);
        // The method is found by name through reflection and invoked on s. A null or non-List<int>
        // result goes down the FAIL branch, which then prints "null" instead of the list.
        var test = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("SquareAll");
if (method == null) { results.Add("FAIL: method 'SquareAll' not found"); return results.ToArray(); }
var input = new List<int> { {{csvItems}} };
var actual = method.Invoke(s, new object?[] { input }) as List<int>;
var expected = new List<int> { {{csvExpected}} };
if (actual != null && actual.SequenceEqual(expected)) results.Add("PASS: SquareAll squared each value");
else results.Add("FAIL: expected [" + string.Join(",", expected) + "] but got [" + (actual == null ? "null" : string.Join(",", actual)) + "]");
""");
        // Only the drawn items are recorded; the squares can be derived from them.
        var scenario = new Dictionary<string, object> { ["items"] = items };
        return new BuiltAttempt(tutorial, hints, starter, test, scenario);
    }
}
