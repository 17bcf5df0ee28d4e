
/*
 * Builds a fixed attempt with no random data. rng is not used, the test body is a plain raw string
 * whose braces are literal, and the scenario is empty. The test reads the three fields off s by
 * reflection, calls addTen with two inputs, then fires record three times and reads callCount
 * back.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier12_Delegates;

/// <summary>
/// Lesson on Func and Action fields; the starter declares the three public fields with placeholder
/// lambdas, and the test checks their names, delegate types and what the two delegates do.
/// </summary>
public sealed class Lesson1200_FuncAction : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1200,
        Title: "Func<T, TResult> and Action<T>",
        Description: "Func and Action are ready-made \"function slots\" — pass behavior around like any other variable.",
        Category: LessonCategory.Delegates,
        Difficulty: 4,
        Prerequisites: [406],
        Tags: ["delegates", "func", "action"],
        EstimatedMinutes: 8,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "`Func<T, TResult>` = a function that takes T and returns a result. `Action<T>` = takes T, returns nothing.",
            "Add `public int callCount = 0`.",
            "Add `public Func<int, int> addTen` as a lambda that returns input + 10.",
            "Add `public Action<int> record` that increments `callCount` each call — initialize it in the constructor (field initializers can't see `callCount`)."
        };
        var hints = new[]
        {
            "`Func<int, int>`: last type is the return type — `addTen = x => x + ___`.",
            "`Action<int>` returns void — use `_ =>` when you ignore the parameter.",
            "Constructor: `record = _ => callCount___;` — wires `record` to the shared counter."
        };
        // record is nullable and given a no-op in the constructor because a field initializer
        // cannot refer to the instance field callCount. The student replaces that no-op with an
        // increment.
        var starter = """
public int callCount = 0;
public System.Func<int, int> addTen = x => x;
public System.Action<int>? record;

public Solution()
{
    // Action can't be initialized here if it needs callCount — use the ctor
    record = _ => { };
}
""";
        // The as casts turn a field of the wrong delegate type into null, which fails the matching
        // check, and each missing piece ends the test early. Inputs 5 and -2 must give 15 and 8.
        // Three record calls must leave callCount at 3, which assumes a fresh instance starting at
        // 0 and an addTen that leaves the counter alone.
        var test = WrapTestBody("""
var add = typeof(Solution).GetField("addTen")?.GetValue(s) as Func<int, int>;
var rec = typeof(Solution).GetField("record")?.GetValue(s) as Action<int>;
var count = typeof(Solution).GetField("callCount");
if (add == null) { results.Add("FAIL: Func<int,int> addTen not found or wrong type"); return results.ToArray(); }
if (rec == null) { results.Add("FAIL: Action<int> record not found or wrong type"); return results.ToArray(); }
if (count == null) { results.Add("FAIL: int callCount field not found"); return results.ToArray(); }

if (add(5) == 15 && add(-2) == 8) results.Add("PASS: addTen adds 10 to its input");
else results.Add("FAIL: addTen did not return input + 10");

rec(1); rec(2); rec(3);
if (count.GetValue(s) is int c && c == 3) results.Add("PASS: record incremented callCount to 3");
else results.Add("FAIL: callCount expected 3 but was " + count.GetValue(s));
""");
        return new BuiltAttempt(tutorial, hints, starter, test, new Dictionary<string, object>());
    }
}
