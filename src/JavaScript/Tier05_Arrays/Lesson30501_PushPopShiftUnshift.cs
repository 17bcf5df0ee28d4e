
/*
 * Supplies a graded JavaScript challenge in which the learner writes rotate, moving an array's
 * head to its tail in place with shift and push. BuildAttempt packs the task text, hints, starter
 * stub and Node test script into a BuiltAttempt. Metadata places the lesson after 30500 in the
 * arrays tier. The test script checks that the function returns the very array it was given, as
 * well as checking its contents.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30501 - "push, pop, shift, unshift".
/// The four core mutation methods. Pop/push work on the right end (stack); shift/unshift
/// work on the left end (queue head).
/// </summary>
public sealed class Lesson30501_PushPopShiftUnshift : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The empty-array rule matters because shift on [] yields undefined, and pushing that
        // value would leave [undefined] with length 1, which fails the empty test.
        var commentAttempt = new[]
        {
            "Concept first: push, pop, shift, unshift is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `rotate(arr)` that takes the FIRST element and moves it to the END, mutating `arr` in place. Return `arr`.",
            "Use `shift()` to remove the front element and `push(...)` to add it to the back.",
            "If `arr` is empty, leave it alone.",
        };
        var commentHints = new[]
        {
            "Start with the idea: push, pop, shift, unshift. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function rotate(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function rotate(arr) {
    // Use the lesson concept first, then refine.
}

""";
        // Trace for a = [1,2,3]: shift takes 1 and leaves [2,3], then push gives [2,3,1]. The out
        // !== a check fails any version that builds a new array, even one with the right contents.
        // A single element rotates back onto itself, so [99] stays [99].
        const string test = """
function runTests() {
    if (typeof rotate !== "function") return ["FAIL:no function named rotate"];
    const a = [1, 2, 3];
    const out = rotate(a);
    if (out !== a) return ["FAIL:rotate must mutate in place and return the same array"];
    if (JSON.stringify(a) !== "[2,3,1]") return ["FAIL:expected [2,3,1] got " + JSON.stringify(a)];

    const empty = [];
    rotate(empty);
    if (empty.length !== 0) return ["FAIL:rotate of empty must stay empty"];

    const single = [99];
    rotate(single);
    if (JSON.stringify(single) !== "[99]") return ["FAIL:single-element rotate is no-op"];
    return ["PASS:rotate uses shift + push to move the head to the tail"];
}
""";

        // Only the four prepared pieces differ from lesson to lesson; the dictionary and the two
        // nulls stay the same.
        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// Tags add "mutation" to the usual pair because the graded function changes its argument.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30501,
        Title: "push, pop, shift, unshift",
        Description: "Learn push, pop, shift, unshift with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30500],
        Tags: ["javascript", "arrays", "mutation"],
        EstimatedMinutes: 5,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 501,
        Shape: LessonShape.ClassMembers);
}
