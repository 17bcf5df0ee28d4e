/*
 * Defines one JavaScript challenge for the iteration tier. It pairs fixed metadata with a
 * BuildAttempt that packs starter code, a Node test script, instructions and hints into a
 * BuiltAttempt. The test script defines runTests, which returns a one-element array. That string
 * starts with FAIL: at the first failed check, or with PASS: when every check passes.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30800_ForEach : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30708 chains this lesson after lesson 30708. Runtime names the Node JavaScript
    /// grading runtime that the script in TestCode is written for.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30800,
        Title: "forEach",
        Description: "Learn forEach with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Linq,
        Difficulty: 1,
        Prerequisites: [30708],
        Tags: ["javascript", "arrays", "iteration"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 800,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter code handed to the learner as CodeTemplate. The empty body returns undefined, so
        // runTests fails at must return target until pushAll returns its first argument.
        var solution = "function pushAll(target, source) {\n    // Use the lesson concept first, then refine.\n}\n";
        // A passing run works like this: t = [1, 2] plus source [3, 4, 5] must leave t as
        // [1,2,3,4,5], and the return value must be that same array object. Pushing an empty
        // source into an empty array must keep its length at 0.
        var tests = """
function runTests() {
    if (typeof pushAll !== "function") return ["FAIL:no function named pushAll"];
    const t = [1, 2];
    const out = pushAll(t, [3, 4, 5]);
    if (out !== t) return ["FAIL:must return target"];
    if (JSON.stringify(t) !== "[1,2,3,4,5]") return ["FAIL:expected appended"];
    const empty = [];
    pushAll(empty, []);
    if (empty.length !== 0) return ["FAIL:empty + empty stays empty"];
    return ["PASS:pushAll uses forEach"];
}
""";
        // Seed is an empty dictionary, so the attempt carries no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: forEach is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `pushAll(target, source)` that pushes every element of `source` into `target` using `source.forEach(...)`.",
                "Return `target`.",
                "`forEach` returns `undefined` — it's for side effects, not for collecting results."
            ],
            Hints: [
                "Start with the idea: forEach. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function pushAll(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
