
/*
 * Sets up a GroupBy challenge that counts words per first letter. A prefix of a fixed word list
 * becomes the input, and the expected letter counts are computed here. One generated check line
 * per letter is spliced into the test. The returned dictionary is probed by key, so its ordering
 * does not matter.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier11_Linq;

public sealed class Lesson1103_GroupBy : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1103,
        Title: "LINQ GroupBy",
        Description: "Group words by their first letter and count each pile — GroupBy buckets items so you can summarize them.",
        Category: LessonCategory.Linq,
        Difficulty: 4,
        Prerequisites: [1101],
        Tags: ["linq", "groupby", "aggregation"],
        EstimatedMinutes: 10,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "You have a word list — how many start with each letter? GroupBy splits items into buckets by a key.",
            "Write `public Dictionary<char, int> CountByFirstLetter(List<string> words)`.",
            "Group by first character (`word[0]`), then build a dictionary: letter → count in that group.",
            "Empty input → empty dictionary."
        };
        var hints = new[]
        {
            "Start with `words.GroupBy(w => w[___])` — each group shares the same first letter.",
            "Each group has a `.Key` and you can call `.Count()` on it for the bucket size.",
            "Turn groups into a dictionary with `.ToDictionary(g => g.Key, g => ___)`."
        };
        var starter = """
public System.Collections.Generic.Dictionary<char, int> CountByFirstLetter(System.Collections.Generic.List<string> words)
{
    // GroupBy buckets; ToDictionary maps key → count
    return new System.Collections.Generic.Dictionary<char, int>();
}
""";
        // Next(3, 7) keeps the first three to six words in listed order, so "duck" is never
        // included and the input is never empty; for example, four words give alpha, ant, book,
        // bear.
        var words = new[] { "alpha", "ant", "book", "bear", "cat", "cider", "duck" }.Take(rng.Next(3, 7)).ToList();
        // Each word is wrapped in double quotes so the joined text forms C# string literals for
        // the test's initializer.
        var csv = string.Join(", ", words.Select(w => "\"" + w + "\""));
        // For the four-word case this yields a → 2 and b → 2.
        var expected = words.GroupBy(w => w[0]).ToDictionary(g => g.Key, g => g.Count());
        // Each key becomes one if/else statement whose out variable is named after the letter,
        // such as count_a, which keeps the names unique. Only expected keys are looked up, so
        // other keys in the returned dictionary are not examined. The newline-plus-spaces
        // separator only lays out the generated source.
        var checks = string.Join("\n            ", expected.Select(kv =>
            $"if (dict.TryGetValue('{kv.Key}', out var count_{kv.Key}) && count_{kv.Key} == {kv.Value}) results.Add(\"PASS: '{kv.Key}' count == {kv.Value}\"); else results.Add(\"FAIL: '{kv.Key}' expected {kv.Value}\");"));

        var test = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("CountByFirstLetter");
if (method == null) { results.Add("FAIL: method 'CountByFirstLetter' not found"); return results.ToArray(); }
var input = new List<string> { {{csv}} };
var actual = method.Invoke(s, new object?[] { input }) as Dictionary<char, int>;
if (actual == null) { results.Add("FAIL: method returned null"); return results.ToArray(); }
var dict = actual;
{{checks}}
""");
        var scenario = new Dictionary<string, object> { ["words"] = words };
        return new BuiltAttempt(tutorial, hints, starter, test, scenario);
    }
}
