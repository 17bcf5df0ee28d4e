/*
 * Defines the map challenge: fixed metadata plus a BuildAttempt that returns starter code, a Node
 * test script, instructions and hints as a BuiltAttempt. The test script's runTests stops at the
 * first failed check and returns a single FAIL: string, or returns a PASS: string after every
 * check passes.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30801_Map : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30800 places this lesson directly after the forEach lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30801,
        Title: "map: transform each element",
        Description: "Learn map: transform each element with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Linq,
        Difficulty: 1,
        Prerequisites: [30800],
        Tags: ["javascript", "arrays", "map"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 801,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter stub for doubleAll. It returns undefined, which passes the identity check but
        // fails at expected [2,4,6], because JSON.stringify(undefined) is not a string.
        var solution = "function doubleAll(numbers) {\n    // Use the lesson concept first, then refine.\n}\n";
        // For the input a = [1, 2, 3], the result must be a different array object equal to
        // [2,4,6], and a must still read [1,2,3]. This rules out doubling in place and returning
        // the input. An empty input must give [].
        var tests = """
function runTests() {
    if (typeof doubleAll !== "function") return ["FAIL:no function named doubleAll"];
    const a = [1, 2, 3];
    const out = doubleAll(a);
    if (out === a) return ["FAIL:must return a new array"];
    if (JSON.stringify(out) !== "[2,4,6]") return ["FAIL:expected [2,4,6]"];
    if (JSON.stringify(a) !== "[1,2,3]") return ["FAIL:input must be unchanged"];
    if (JSON.stringify(doubleAll([])) !== "[]") return ["FAIL:empty stays empty"];
    return ["PASS:doubleAll uses map"];
}
""";
        // Seed is empty, so every build carries no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: map: transform each element is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `doubleAll(numbers)` that returns a NEW array where every element of `numbers` is multiplied by 2.",
                "Use `numbers.map(n => n * 2)`. The original array is unchanged."
            ],
            Hints: [
                "Start with the idea: map: transform each element. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function doubleAll(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
