
/*
 * Supplies a JavaScript challenge on the static helpers Array.from and Array.of. BuildAttempt
 * assembles the task text, hints, a starter with charsOf and pack stubs, and a Node test script
 * into a BuiltAttempt. Metadata places the lesson after 30507. The test checks each result only
 * through its JSON text, one case at a time, and stops at the first failure.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30508 - "Array.from and Array.of".
/// Two static helpers most people miss until they need them. `Array.from` turns
/// anything *iterable* (strings, Sets, NodeLists, generators) into a real array -
/// unlike the spread, it accepts iterables AND array-likes. `Array.of` is the safe
/// constructor: `Array.of(7)` is `[7]`, while `new Array(7)` is a length-7 hole.
/// </summary>
public sealed class Lesson30508_ArrayFromAndOf : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The pack(7,0,0) example sets up the contrast with new Array(7), which would give a
        // length-7 array with no elements instead of [7].
        var commentAttempt = new[]
        {
            "Concept first: Array.from and Array.of is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `charsOf(text)` that returns an array of every character in `text`. Use `Array.from(text)` — strings are iterable, so `Array.from` walks them and collects each character.",
            "Define `pack(a, b, c)` that returns `Array.of(a, b, c)`. Why bother? `Array.of(7)` is `[7]`, while `new Array(7)` is an array of length 7 with no actual elements — `Array.of` fixes that footgun.",
            "Examples: `charsOf(\"abc\")` returns `[\"a\", \"b\", \"c\"]`. `pack(1, 2, 3)` returns `[1, 2, 3]`. `pack(7, 0, 0)` returns `[7, 0, 0]`.",
        };
        var commentHints = new[]
        {
            "Start with the idea: Array.from and Array.of. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function charsOf(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function charsOf(text) {
    // Use the lesson concept first, then refine.
}

function pack(a, b, c) {
    // Use the lesson concept first, then refine.
}

""";
        // Trace: Array.from("abc") walks the string into ["a","b","c"], and an empty string yields
        // nothing, giving []. The "hi!" case shows that punctuation is kept as its own element.
        // pack must keep both the order and the type of its arguments, so strings come back as
        // strings.
        const string test = """
function runTests() {
    if (typeof charsOf !== "function") return ["FAIL:no function named charsOf"];
    if (typeof pack !== "function") return ["FAIL:no function named pack"];

    if (JSON.stringify(charsOf("abc")) !== '["a","b","c"]') return ["FAIL:charsOf('abc') expected ['a','b','c']"];
    if (JSON.stringify(charsOf("")) !== "[]") return ["FAIL:charsOf('') expected []"];
    if (JSON.stringify(charsOf("hi!")) !== '["h","i","!"]') return ["FAIL:charsOf('hi!') wrong"];

    if (JSON.stringify(pack(1, 2, 3)) !== "[1,2,3]") return ["FAIL:pack(1,2,3) expected [1,2,3]"];
    if (JSON.stringify(pack(7, 0, 0)) !== "[7,0,0]") return ["FAIL:pack(7,0,0) expected [7,0,0]"];
    if (JSON.stringify(pack("a", "b", "c")) !== '["a","b","c"]') return ["FAIL:pack with strings wrong"];

    return ["PASS:charsOf and pack use Array.from / Array.of"];
}
""";

        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// Kind, Runtime and Shape are the same as in the other lessons of this namespace. Tags here
    /// carry only the general pair.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30508,
        Title: "Array.from and Array.of",
        Description: "Learn Array.from and Array.of with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30507],
        Tags: ["javascript", "arrays"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 508,
        Shape: LessonShape.ClassMembers);
}
