/*
 * Creates a word-tally exercise. BuildAttempt draws 6 to 11 letters from a three-letter pool and
 * counts them with GroupBy. It then emits one test check per distinct drawn letter, run against
 * the Dictionary<string,int> returned by the learner's Tally. Checks exist only for letters that
 * were drawn, so extra keys in the learner's map are not examined.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 503 – Dictionary&lt;TK,TV&gt;.
/// Verifies <c>Tally(List&lt;string&gt;)</c> returns how many times each string appears.
/// </summary>
public sealed class Lesson503_Dictionary : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 503,
        Title: "Dictionary<TK,TV>",
        Description: "A dictionary maps keys to values — like a word → count lookup. You'll " +
                 "tally duplicates in a list, the same idea behind inventories and leaderboards.",
        Category: LessonCategory.Collections,
        Difficulty: 3,
        Prerequisites: new[] { 502 },
        Tags: new[] { "dictionary", "map", "collections" },
        EstimatedMinutes: 10);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var pool = new[] { "a", "b", "c" };
        // Use a frequently-repeating pool so counting is the meaningful part.
        var seed = Enumerable.Range(0, rng.Next(6, 12)).Select(_ => Pick(rng, pool)).ToList();
        // GroupBy counts occurrences; for a, b, a, c, a the map is a:3, b:1, c:1. A pool letter
        // that was never drawn has no entry, so it gets no check.
        var expected = seed.GroupBy(w => w).ToDictionary(g => g.Key, g => g.Count());
        var arrayLit = string.Join(", ", seed.Select(w => $"\"{w}\""));

        var instructions = new[]
        {
            "Each key is a string; each value is how many times that string appeared — bump the count as you loop.",
            "Write a public method: `public Dictionary<string,int> Tally(List<string> words)`",
            "For each string in `words`, count how many times it appears and return the map.",
            @"Example: `[""a"",""a"",""b""]` -> `{""a"":2, ""b"":1}`"
        };
        var hints = new[]
        {
            "For each word, either start its count at 1 or add 1 to an existing entry.",
            "Loop with `foreach`; use `TryGetValue` or `ContainsKey` before incrementing.",
            "Shape: `if (map.TryGetValue(word, out int c)) map[word] = c + 1; else map[word] = 1;`"
        };
        var replace =
@"public System.Collections.Generic.Dictionary<string, int> Tally(System.Collections.Generic.List<string> words)
{
    var map = new System.Collections.Generic.Dictionary<string, int>();
    // foreach word: increment its count in map
    return map;
}";
        // Each check declares its own out variable, named c plus the key's hash masked to 16 bits.
        // This lets all checks share one block without name clashes. The mask keeps the suffix
        // non-negative, so no minus sign lands in an identifier. The names only need to be
        // consistent within one generated body, even if string hashes differ between runs. The
        // newline-and-indent separator puts each check on its own line.
        var checks = string.Join("\n            ", expected
            .Select(kv => $@"if (dict.TryGetValue(""{kv.Key}"", out var c{kv.Key.GetHashCode() & 0xffff}) && c{kv.Key.GetHashCode() & 0xffff} == {kv.Value}) results.Add(""PASS: '{kv.Key}' counted {kv.Value}""); else results.Add(""FAIL: '{kv.Key}' expected {kv.Value}"");"));

        // A return that is not a Dictionary<string, int>, including null, goes to the final FAIL,
        // and no per-key checks run.
        var testBody = WrapTestBody($@"var method = typeof(Solution).GetMethod(""Tally"");
if (method == null) {{ results.Add(""FAIL: method 'Tally' not found""); return results.ToArray(); }}
var words = new List<string> {{ {arrayLit} }};
var ret = method.Invoke(s, new object?[] {{ words }});
if (ret is Dictionary<string, int> dict)
{{
    {checks}
}}
else results.Add(""FAIL: Tally did not return Dictionary<string,int>"");");

        var details = new Dictionary<string, object?>
        {
            ["words"] = seed
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
