/*
 * Sets up the Object.keys/values/entries challenge: BuildAttempt returns an empty summarize stub,
 * instruction and hint text and a runTests script, and Metadata describes lesson 30703. The script
 * compares each returned array as JSON text, so element order and types must match exactly.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30703_KeysValuesEntries : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function summarize(obj) {
    // Use the lesson concept first, then refine.
}
";

        // For { a: 1, b: 2, c: 3 } the expected texts are ["a","b","c"], [1,2,3] and
        // [["a",1],["b",2],["c",3]], in the insertion order these methods keep for such string
        // keys. The empty-object check reads length on all three properties, so each must exist
        // even when obj has no keys. With the empty stub, out is undefined, and reading out.keys
        // throws instead of returning a FAIL message.
        string tests = @"function runTests() {
    if (typeof summarize !== ""function"") return [""FAIL:no function named summarize""];
    const out = summarize({ a: 1, b: 2, c: 3 });
    if (JSON.stringify(out.keys) !== '[""a"",""b"",""c""]') return [""FAIL:keys wrong""];
    if (JSON.stringify(out.values) !== ""[1,2,3]"") return [""FAIL:values wrong""];
    if (JSON.stringify(out.entries) !== '[[""a"",1],[""b"",2],[""c"",3]]') return [""FAIL:entries wrong""];
    const empty = summarize({});
    if (empty.keys.length !== 0 || empty.values.length !== 0 || empty.entries.length !== 0) return [""FAIL:empty object""];
    return [""PASS:summarize returns keys, values, entries""];
}";

        return new BuiltAttempt(
            new[]
            {
                "Concept first: Object.keys / values / entries is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `summarize(obj)` that returns an object with three properties: `keys` (the array of keys), `values` (the array of values), and `entries` (the array of `[key, value]` pairs).",
                "Use `Object.keys`, `Object.values`, and `Object.entries`.",
            },
            new[]
            {
                "Start with the idea: Object.keys / values / entries. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function summarize(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// Here the two small values are 2 and 5 rather than the 1 and 4 of lessons 30700 to 30702; 703
    /// is the last three digits of 30703.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30703,
        "Object.keys / values / entries",
        "Learn Object.keys / values / entries with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        2,
        new[] { 30702 },
        new[] { "javascript", "objects", "introspection" },
        5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        703,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
