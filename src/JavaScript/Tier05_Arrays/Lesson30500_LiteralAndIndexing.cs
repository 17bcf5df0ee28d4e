
/*
 * Supplies the content of a graded JavaScript challenge on reading the first and last slots of an
 * array. BuildAttempt gathers four prepared pieces into one BuiltAttempt: the task text, the
 * hints, a starter stub and a Node test script. Metadata describes the lesson and chains it after
 * lesson 30409. The starter and the test are plain source text, and the test script calls the
 * learner's firstAndLast and reports a single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30500 - "Array literals and indexing".
/// This lesson is the on-ramp - the first time the learner reads `[]`, `arr[i]`,
/// and `arr.length` together.
/// </summary>
public sealed class Lesson30500_LiteralAndIndexing : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Task text shown to the learner, one paragraph per entry. The empty and one-element rules
        // here match the last two test cases.
        var commentAttempt = new[]
        {
            "Concept first: Array literals and indexing is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `firstAndLast(arr)` that returns a new array with just the first and last elements of `arr`.",
            "Use bracket indexing (`arr[0]` and `arr[arr.length - 1]`).",
            "If `arr` is empty, return `[undefined, undefined]`. If it has one element, both slots are that element.",
        };
        // Hints move from the idea to the function's shape. Because the \n escape in the skeleton
        // is doubled, the text carries a literal backslash and n rather than a line break.
        var commentHints = new[]
        {
            "Start with the idea: Array literals and indexing. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function firstAndLast(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function firstAndLast(arr) {
    // Use the lesson concept first, then refine.
}

""";
        // runTests walks the case table and returns at the first mismatch, so it reports at most
        // one FAIL message. Results are compared as JSON.stringify text, which writes undefined
        // array slots as null, so the empty-array case compares "[null,null]" on both sides. A
        // one-element input [42] must give "[42,42]".
        const string test = """
function runTests() {
    if (typeof firstAndLast !== "function") return ["FAIL:no function named firstAndLast"];
    const cases = [
        [[1, 2, 3], [1, 3]],
        [[42], [42, 42]],
        [["a", "b", "c", "d"], ["a", "d"]],
        [[], [undefined, undefined]],
    ];
    for (const [arr, want] of cases) {
        const got = firstAndLast(arr);
        if (JSON.stringify(got) !== JSON.stringify(want)) return ["FAIL:firstAndLast(" + JSON.stringify(arr) + ") expected " + JSON.stringify(want) + " but got " + JSON.stringify(got)];
    }
    return ["PASS:firstAndLast indexes the array"];
}
""";

        // The last three arguments, an empty dictionary and two nulls, are the same in the other
        // lessons of this namespace.
        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// LessonNumber 500 is the Id with 30000 taken off. Prerequisites points at 30409, the lesson
    /// this one follows.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30500,
        Title: "Array literals and indexing",
        Description: "Learn Array literals and indexing with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30409],
        Tags: ["javascript", "arrays"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 500,
        Shape: LessonShape.ClassMembers);
}
