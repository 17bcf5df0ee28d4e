
/*
 * Supplies a two-function JavaScript challenge that contrasts slice, which copies a window of an
 * array, with splice, which removes that window from the array. BuildAttempt gathers the task
 * text, hints, a starter with both stubs and a Node test script into a BuiltAttempt. Metadata
 * rates the lesson at difficulty 2 and places it after 30502. The test grades each function on its
 * own fresh array, so a mutation made by one function cannot spoil the other's input.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30503 - "slice vs splice".
/// The two look alike but behave very differently: `slice` is the
/// NON-mutating *copy-a-window* method; `splice` is the *mutate-the-array* method that
/// can also insert. Confusing the two is a common beginner gotcha with
/// arrays, so we drill them back-to-back.
/// </summary>
public sealed class Lesson30503_SliceVsSplice : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Index 1 through the second-to-last means slice(1, -1) for the copy and splice(1,
        // arr.length - 2) for the removal. For [1,2,3,4,5], both cover [2,3,4].
        var commentAttempt = new[]
        {
            "Concept first: slice vs splice is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `pureMiddle(arr)` that returns a NEW array containing the elements of `arr` from index 1 to the second-to-last, **without** modifying `arr`. Use `slice`.",
            "Define `removeMiddle(arr)` that REMOVES the same range from `arr` in place and returns whatever was removed. Use `splice`.",
        };
        // The syntax skeleton names only pureMiddle; removeMiddle takes the same one-argument
        // shape.
        var commentHints = new[]
        {
            "Start with the idea: slice vs splice. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function pureMiddle(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function pureMiddle(arr) {
    // Use the lesson concept first, then refine.
}

function removeMiddle(arr) {
    // Use the lesson concept first, then refine.
}

""";
        // pureMiddle is checked on its value and on a.length staying 5. removeMiddle must return
        // the removed [2,3,4] and leave b as [1,5], which matches what splice returns and what it
        // leaves behind.
        const string test = """
function runTests() {
    if (typeof pureMiddle !== "function") return ["FAIL:no function named pureMiddle"];
    if (typeof removeMiddle !== "function") return ["FAIL:no function named removeMiddle"];

    const a = [1, 2, 3, 4, 5];
    const pure = pureMiddle(a);
    if (JSON.stringify(pure) !== "[2,3,4]") return ["FAIL:pureMiddle wrong result"];
    if (a.length !== 5) return ["FAIL:pureMiddle must NOT mutate"];

    const b = [1, 2, 3, 4, 5];
    const removed = removeMiddle(b);
    if (JSON.stringify(removed) !== "[2,3,4]") return ["FAIL:removeMiddle should return the removed elements"];
    if (JSON.stringify(b) !== "[1,5]") return ["FAIL:removeMiddle should leave [1,5] in place"];
    return ["PASS:slice copies, splice mutates"];
}
""";

        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// This is the only lesson in this namespace with Difficulty 2; the others are all rated 1.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30503,
        Title: "slice vs splice",
        Description: "Learn slice vs splice with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: [30502],
        Tags: ["javascript", "arrays"],
        EstimatedMinutes: 5,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 503,
        Shape: LessonShape.ClassMembers);
}
