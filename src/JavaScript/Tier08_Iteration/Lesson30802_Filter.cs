/*
 * Defines the filter challenge: fixed metadata plus a BuildAttempt that returns starter code, a
 * Node test script, instructions and hints. The test's runTests reports the first failing case as
 * a FAIL: string, or returns one PASS: string once all four cases match.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30802_Filter : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30801 chains this lesson after the map lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30802,
        Title: "filter: keep elements that pass a test",
        Description: "Learn filter: keep elements that pass a test with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Linq,
        Difficulty: 1,
        Prerequisites: [30801],
        Tags: ["javascript", "arrays", "filter"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 802,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter stub for evens. With no return it yields undefined, and the first JSON
        // comparison then fails as basic.
        var solution = "function evens(numbers) {\n    // Use the lesson concept first, then refine.\n}\n";
        // The cases cover mixed input ([1,2,3,4,5] to [2,4]), no matches, empty input, and zero
        // with negatives. [0, -2, 7] must give [0,-2]. In JavaScript, -2 % 2 is -0, and -0 === 0
        // is true, so the instructed test n % 2 === 0 keeps -2.
        var tests = """
function runTests() {
    if (typeof evens !== "function") return ["FAIL:no function named evens"];
    if (JSON.stringify(evens([1, 2, 3, 4, 5])) !== "[2,4]") return ["FAIL:basic"];
    if (JSON.stringify(evens([1, 3, 5])) !== "[]") return ["FAIL:no evens"];
    if (JSON.stringify(evens([])) !== "[]") return ["FAIL:empty"];
    if (JSON.stringify(evens([0, -2, 7])) !== "[0,-2]") return ["FAIL:zero is even"];
    return ["PASS:evens uses filter"];
}
""";
        // Seed is an empty dictionary, so the attempt holds no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: filter: keep elements that pass a test is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `evens(numbers)` that returns a NEW array containing only the even numbers from `numbers`.",
                "Use `numbers.filter(n => n % 2 === 0)`."
            ],
            Hints: [
                "Start with the idea: filter: keep elements that pass a test. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function evens(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
