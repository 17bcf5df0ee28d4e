
/*
 * Supplies a JavaScript challenge that pairs indexOf, which gives a position, with includes, which
 * gives a yes-or-no presence test. BuildAttempt hands the task text, hints, a starter with
 * firstOrMissing and hasAny stubs, and a Node test script to a BuiltAttempt. Metadata places the
 * lesson after 30504 with a search tag. The test compares results with strict inequality, so each
 * result must be the exact number, string or boolean expected.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30505 - "indexOf and includes".
/// indexOf returns the FIRST matching index (or -1) - useful when you also need the
/// position. includes returns just a boolean presence test - easier
/// to read. Most code uses includes when no index is needed: it doesn't conflate
/// "0" with "false" the way `if (arr.indexOf(x))` would.
/// </summary>
public sealed class Lesson30505_IndexOfAndIncludes : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // firstOrMissing has to turn indexOf's -1 into the string "missing". hasAny should be true
        // as soon as any one candidate passes arr.includes.
        var commentAttempt = new[]
        {
            "Concept first: indexOf and includes is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `firstOrMissing(arr, value)` that returns the index of `value` in `arr`, or the string `\"missing\"` if it isn't present.",
            "Use `arr.indexOf(value)` — it returns `-1` when not found.",
            "Define `hasAny(arr, candidates)` that returns `true` if ANY candidate appears in `arr`. Use `arr.includes(...)`.",
        };
        var commentHints = new[]
        {
            "Start with the idea: indexOf and includes. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function firstOrMissing(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function firstOrMissing(arr, value) {
    // Use the lesson concept first, then refine.
}

function hasAny(arr, candidates) {
    // Use the lesson concept first, then refine.
}

""";
        // Trace: the index of 20 in [10,20,30] is 1, while 99 gives -1, which must come back as
        // "missing". For hasAny, [9,2] finds 2 in [1,2,3], [9,8] finds nothing, and an empty arr
        // gives false. A truthy result that is not the boolean true fails the !== true check.
        const string test = """
function runTests() {
    if (typeof firstOrMissing !== "function") return ["FAIL:no function named firstOrMissing"];
    if (typeof hasAny !== "function") return ["FAIL:no function named hasAny"];
    if (firstOrMissing([10, 20, 30], 20) !== 1) return ["FAIL:expected index 1"];
    if (firstOrMissing([10, 20, 30], 99) !== "missing") return ["FAIL:expected 'missing'"];
    if (hasAny([1, 2, 3], [9, 2]) !== true) return ["FAIL:hasAny should find 2"];
    if (hasAny([1, 2, 3], [9, 8]) !== false) return ["FAIL:hasAny should be false"];
    if (hasAny([], [1]) !== false) return ["FAIL:empty array can't contain anything"];
    return ["PASS:indexOf and includes used correctly"];
}
""";

        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// Category Collections and runtime NodeJavaScript are the same as in the other lessons of this
    /// namespace.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30505,
        Title: "indexOf and includes",
        Description: "Learn indexOf and includes with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30504],
        Tags: ["javascript", "arrays", "search"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 505,
        Shape: LessonShape.ClassMembers);
}
