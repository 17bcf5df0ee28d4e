
/*
 * Supplies a JavaScript challenge in which two functions build the same combined array, one using
 * concat and one using the spread operator. BuildAttempt returns the task text, hints, a two-stub
 * starter and a Node test script in a BuiltAttempt. Metadata lists the lesson after 30503 and
 * gives it a spread tag. Both functions are graded on the same pair of input arrays.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30504 - "concat and the spread operator (`[...a, ...b]`)".
/// Both build a NEW array by combining two. Spread is the modern, more flexible
/// call - it composes with literal elements (`[1, ...rest, 99]`) - but `concat` is
/// still common in older code.
/// </summary>
public sealed class Lesson30504_ConcatAndSpread : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Not mutating means returning a fresh array. Both a.concat(b) and [...a, ...b] leave a
        // and b as they were.
        var commentAttempt = new[]
        {
            "Concept first: concat and the spread operator is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `joinWithConcat(a, b)` that returns a new array containing every element of `a` followed by every element of `b`, using the `.concat` method.",
            "Define `joinWithSpread(a, b)` that does the same thing using the spread operator (`[...a, ...b]`).",
            "Neither function should mutate `a` or `b`.",
        };
        var commentHints = new[]
        {
            "Start with the idea: concat and the spread operator. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function joinWithConcat(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function joinWithConcat(a, b) {
    // Use the lesson concept first, then refine.
}

function joinWithSpread(a, b) {
    // Use the lesson concept first, then refine.
}

""";
        // Trace: a = [1,2] and b = [3,4] must give "[1,2,3,4]" from both functions. The length
        // check then confirms that each input still holds two items. The last case covers an empty
        // first array, where [...[], ...[9]] is [9].
        const string test = """
function runTests() {
    if (typeof joinWithConcat !== "function") return ["FAIL:no function named joinWithConcat"];
    if (typeof joinWithSpread !== "function") return ["FAIL:no function named joinWithSpread"];
    const a = [1, 2], b = [3, 4];
    if (JSON.stringify(joinWithConcat(a, b)) !== "[1,2,3,4]") return ["FAIL:joinWithConcat wrong"];
    if (JSON.stringify(joinWithSpread(a, b)) !== "[1,2,3,4]") return ["FAIL:joinWithSpread wrong"];
    if (a.length !== 2 || b.length !== 2) return ["FAIL:must not mutate inputs"];
    if (JSON.stringify(joinWithSpread([], [9])) !== "[9]") return ["FAIL:empty + [9] should be [9]"];
    return ["PASS:concat and spread both produce a fresh combined array"];
}
""";

        // The starter and test strings reach the BuiltAttempt unchanged, placed after the task and
        // hint arrays.
        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// Prerequisites [30503] follows the pattern of the lessons around it, where each lesson
    /// requires the one numbered just before it.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30504,
        Title: "concat and the spread operator",
        Description: "Learn concat and the spread operator with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30503],
        Tags: ["javascript", "arrays", "spread"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 504,
        Shape: LessonShape.ClassMembers);
}
