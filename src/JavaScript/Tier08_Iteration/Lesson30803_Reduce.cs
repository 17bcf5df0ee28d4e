/*
 * Defines the reduce challenge, rated difficulty 3 with a six-minute estimate. BuildAttempt
 * bundles starter code, a Node test script, instructions and hints into a BuiltAttempt. The test
 * script's runTests checks word counts, an empty input and a single word, and returns one FAIL: or
 * PASS: string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30803_Reduce : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30802 chains this lesson after the filter lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30803,
        Title: "reduce: collapse an array into one value",
        Description: "Learn reduce: collapse an array into one value with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: [30802],
        Tags: ["javascript", "arrays", "reduce"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 803,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter stub for frequencyMap. It returns undefined, so reading out.a in runTests throws
        // a TypeError instead of returning a FAIL: string.
        var solution = "function frequencyMap(words) {\n    // Use the lesson concept first, then refine.\n}\n";
        // The input ["a","b","a","c","b","a"] must count a = 3, b = 2 and c = 1. An empty array
        // must give an object with no own keys, so the reduce seed must be {} and not undefined.
        // ["x"] must give x = 1.
        var tests = """
function runTests() {
    if (typeof frequencyMap !== "function") return ["FAIL:no function named frequencyMap"];
    const out = frequencyMap(["a", "b", "a", "c", "b", "a"]);
    if (out.a !== 3 || out.b !== 2 || out.c !== 1) return ["FAIL:counts wrong"];
    const empty = frequencyMap([]);
    if (Object.keys(empty).length !== 0) return ["FAIL:empty input must produce empty object"];
    const single = frequencyMap(["x"]);
    if (single.x !== 1) return ["FAIL:single element"];
    return ["PASS:frequencyMap reduces words to counts"];
}
""";
        // The instructed reducer starts from {} and uses acc[w] || 0. The first sighting of a word
        // therefore counts as 1 instead of NaN.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: reduce: collapse an array into one value is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `frequencyMap(words)` that returns an object whose keys are the words and whose values are the number of times each word appears.",
                "Use `words.reduce((acc, w) => { acc[w] = (acc[w] || 0) + 1; return acc; }, {})`.",
                "Examples: `frequencyMap([\"a\", \"b\", \"a\"])` returns `{ a: 2, b: 1 }`."
            ],
            Hints: [
                "Start with the idea: reduce: collapse an array into one value. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function frequencyMap(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
