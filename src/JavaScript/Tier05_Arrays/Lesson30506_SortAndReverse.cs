
/*
 * Supplies a JavaScript challenge on copying an array before sorting or reversing it, because both
 * methods change the array they are called on. BuildAttempt gathers the task text, hints, a
 * two-stub starter and a Node test script into a BuiltAttempt. Metadata chains the lesson after
 * 30505. The test passes one input array to both functions in turn and compares it each time with
 * a separate literal copy, so a mutation is caught at the function that made it.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30506 - "sort and reverse (the default behavior)".
/// Both mutate. `sort()` defaults to LEXICOGRAPHIC ordering (so numbers like 10 come
/// before 9 unless you pass a comparator); `reverse()` flips left-to-right. The
/// "copy first" recipe (`[...arr].sort()`) keeps the original around for later use.
/// </summary>
public sealed class Lesson30506_SortAndReverse : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Default sort compares elements as strings, which gives alphabetical order for this word
        // list. The spread copy is what keeps the caller's array unchanged.
        var commentAttempt = new[]
        {
            "Concept first: sort and reverse (the default behavior) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `sortedWords(words)` that returns a NEW array of the words in alphabetical order.",
            "Use `[...words].sort()` — the spread copies the array first because `.sort()` would otherwise mutate the input.",
            "Define `reversed(words)` that returns a NEW array with the elements reversed. Use `[...words].reverse()` for the same reason.",
        };
        var commentHints = new[]
        {
            "Start with the idea: sort and reverse (the default behavior). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function sortedWords(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function sortedWords(words) {
    // Use the lesson concept first, then refine.
}

function reversed(words) {
    // Use the lesson concept first, then refine.
}

""";
        // inputCopy is a second literal rather than a reference to input, so it stays an
        // unmodified baseline. Trace: ["pear","apple","cherry","banana"] sorts to apple, banana,
        // cherry, pear and reverses to banana, cherry, apple, pear. The reversed expectation only
        // holds if sortedWords left the input unsorted. The identity checks reject a function that
        // simply returns its input.
        const string test = """
function runTests() {
    if (typeof sortedWords !== "function") return ["FAIL:no function named sortedWords"];
    if (typeof reversed !== "function") return ["FAIL:no function named reversed"];
    const input = ["pear", "apple", "cherry", "banana"];
    const inputCopy = ["pear", "apple", "cherry", "banana"];

    const sortedOut = sortedWords(input);
    if (sortedOut === input) return ["FAIL:sortedWords must return a new array"];
    if (JSON.stringify(sortedOut) !== '["apple","banana","cherry","pear"]') return ["FAIL:sortedWords expected alphabetical"];
    if (JSON.stringify(input) !== JSON.stringify(inputCopy)) return ["FAIL:sortedWords must not mutate input"];

    const reversedOut = reversed(input);
    if (reversedOut === input) return ["FAIL:reversed must return a new array"];
    if (JSON.stringify(reversedOut) !== '["banana","cherry","apple","pear"]') return ["FAIL:reversed expected reverse order"];
    if (JSON.stringify(input) !== JSON.stringify(inputCopy)) return ["FAIL:reversed must not mutate input"];

    if (JSON.stringify(sortedWords([])) !== "[]") return ["FAIL:empty stays empty"];
    if (JSON.stringify(reversed([])) !== "[]") return ["FAIL:empty stays empty"];

    return ["PASS:sortedWords and reversed copy first, then sort/reverse"];
}
""";

        // As in the other lessons, the same four pieces are passed in order: task text, hints,
        // starter, test.
        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// "Default behavior" in the title matches the task text, which calls sort with no comparator.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30506,
        Title: "sort and reverse (the default behavior)",
        Description: "Learn sort and reverse (the default behavior) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30505],
        Tags: ["javascript", "arrays", "sort"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 506,
        Shape: LessonShape.ClassMembers);
}
