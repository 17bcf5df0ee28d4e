
/*
 * Produces a two-method sorting challenge. Six random numbers are sorted both ways here with
 * OrderBy and OrderByDescending, and the results are baked into a test that calls SortAsc and
 * SortDesc through reflection. The expected lists come from the same LINQ operators the student is
 * asked to use, so duplicates come out identically on both sides.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier11_Linq;

public sealed class Lesson1102_OrderBy : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1102,
        Title: "LINQ OrderBy / OrderByDescending",
        Description: "Sort any list without rearranging the original — OrderBy gives you a fresh, sorted copy.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: [1100],
        Tags: ["linq", "orderby", "sorting"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Six values from 1 to 99. Repeats are possible and end up next to each other after
        // sorting; for example, 50, 7, 50 sorts to 7, 50, 50.
        var items = Enumerable.Range(0, 6).Select(_ => rng.Next(1, 100)).ToList();
        var asc = items.OrderBy(x => x).ToList();
        var desc = items.OrderByDescending(x => x).ToList();
        var csv = string.Join(", ", items);
        var cAsc = string.Join(", ", asc);
        var cDesc = string.Join(", ", desc);

        var tutorial = new[]
        {
            "Your list is out of order — you need ascending and descending versions without touching the original.",
            "Write `public List<int> SortAsc(List<int> numbers)` using `OrderBy`.",
            "Write `public List<int> SortDesc(List<int> numbers)` using `OrderByDescending`.",
            "Both methods should return a new sorted list via `.ToList()`."
        };
        var hints = new[]
        {
            "`OrderBy` needs a key: `n => ___` — for ints, the key is usually the value itself.",
            "`OrderByDescending` uses the same lambda shape but sorts high-to-low.",
            "The input list is never modified — sorting returns a new sequence."
        };
        var starter = """
public System.Collections.Generic.List<int> SortAsc(System.Collections.Generic.List<int> numbers)
{
    // OrderBy ascending — original list unchanged
    return new System.Collections.Generic.List<int>();
}

public System.Collections.Generic.List<int> SortDesc(System.Collections.Generic.List<int> numbers)
{
    // OrderByDescending for reverse order
    return new System.Collections.Generic.List<int>();
}
""";
        // If either method is missing, the test stops before either one is called. Both methods
        // receive the same input instance, and SortDesc runs before either result is checked, so
        // the ascending check sees that list object after the descending call has also run. Each
        // expected list appears twice in the generated code: as an initializer for comparison and
        // as text inside the FAIL message, where a null result prints as empty brackets.
        var test = WrapTestBody($$"""
var asc = typeof(Solution).GetMethod("SortAsc");
var desc = typeof(Solution).GetMethod("SortDesc");
if (asc == null || desc == null) { results.Add("FAIL: SortAsc or SortDesc not found"); return results.ToArray(); }
var input = new List<int> { {{csv}} };
var ascActual = asc.Invoke(s, new object?[] { input }) as List<int>;
var descActual = desc.Invoke(s, new object?[] { input }) as List<int>;
if (ascActual != null && ascActual.SequenceEqual(new List<int> { {{cAsc}} })) results.Add("PASS: SortAsc ordered ascending");
else results.Add("FAIL: SortAsc expected [{{cAsc}}] got [" + string.Join(",", ascActual ?? new List<int>()) + "]");
if (descActual != null && descActual.SequenceEqual(new List<int> { {{cDesc}} })) results.Add("PASS: SortDesc ordered descending");
else results.Add("FAIL: SortDesc expected [{{cDesc}}] got [" + string.Join(",", descActual ?? new List<int>()) + "]");
""");
        var scenario = new Dictionary<string, object> { ["items"] = items };
        return new BuiltAttempt(tutorial, hints, starter, test, scenario);
    }
}
