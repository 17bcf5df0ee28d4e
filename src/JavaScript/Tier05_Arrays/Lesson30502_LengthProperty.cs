
/*
 * Supplies a graded JavaScript challenge in which truncate shortens an array in place by assigning
 * to its length. BuildAttempt returns the task text, hints, starter stub and Node test script as
 * one BuiltAttempt. Metadata chains the lesson after 30501. The test reuses one array across three
 * calls, so each step sees the result left by the step before.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30502 - "The .length property".
/// `arr.length` returns the number of elements; assigning to it can truncate or
/// extend. The classic gotcha is `arr.length = 0` to clear an array, or assigning
/// it past the end (which fills with `empty` slots).
/// </summary>
public sealed class Lesson30502_LengthProperty : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The leave-it-alone rule is needed because assigning a larger length grows the array with
        // empty slots. A plain arr.length = maxLength with no length check would therefore fail
        // the second test.
        var commentAttempt = new[]
        {
            "Concept first: The .length property is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `truncate(arr, maxLength)` that mutates `arr` to be at most `maxLength` elements long, then returns `arr`.",
            "Use the trick of *assigning to `.length`*: `arr.length = maxLength;` drops everything after that index.",
            "If `arr` is already shorter than `maxLength`, leave it alone.",
        };
        var commentHints = new[]
        {
            "Start with the idea: The .length property. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function truncate(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function truncate(arr, maxLength) {
    // Use the lesson concept first, then refine.
}

""";
        // Trace on a = [1,2,3,4,5]: truncate(a,3) gives [1,2,3]; truncate(a,5) must keep the
        // length at 3; truncate(a,0) must leave the length at 0. The last two steps check only the
        // length, not the contents.
        const string test = """
function runTests() {
    if (typeof truncate !== "function") return ["FAIL:no function named truncate"];
    const a = [1, 2, 3, 4, 5];
    truncate(a, 3);
    if (JSON.stringify(a) !== "[1,2,3]") return ["FAIL:truncate to 3 wrong"];
    truncate(a, 5);
    if (a.length !== 3) return ["FAIL:truncate to a larger value should be a no-op-ish (don't grow)"];
    truncate(a, 0);
    if (a.length !== 0) return ["FAIL:truncate to 0 should empty the array"];
    return ["PASS:truncate uses .length assignment"];
}
""";

        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// Id 30502 is LessonNumber 502 plus 30000, and the prerequisite is the lesson numbered just
    /// before this one.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30502,
        Title: "The .length property",
        Description: "Learn The .length property with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30501],
        Tags: ["javascript", "arrays", "length"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 502,
        Shape: LessonShape.ClassMembers);
}
