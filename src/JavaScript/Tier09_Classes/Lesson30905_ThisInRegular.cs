/*
 * Defines the challenge on how this is bound in regular functions. BuildAttempt returns starter
 * code holding only a comment, a Node test script, instructions and hints. runTests calls
 * whatIsThis bare and also through getThisFromObject, and expects the two calls to report
 * different results because this depends on how the function is invoked.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;

public sealed class Lesson30905_ThisInRegular : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30904 chains this lesson after the static methods lesson. Difficulty is 3.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30905,
        Title: "this in regular functions",
        Description: "Learn this in regular functions with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 3,
        Prerequisites: [30904],
        Tags: ["javascript", "this"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 905,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter code is only a comment, so runTests fails at whatIsThis missing until both
        // functions exist.
        var solution = "// Use the lesson concept first, then refine.\n";
        // The bare call must report "undefined". In strict mode a plain call leaves this
        // undefined, while in sloppy mode it is the global object and would report "object". The
        // empty o passed in must receive whatIsThis as o.method inside the helper, so that the
        // call o.method() sees this as o.
        var tests = """
function runTests() {
    if (typeof whatIsThis !== "function") return ["FAIL:whatIsThis missing"];
    if (typeof getThisFromObject !== "function") return ["FAIL:getThisFromObject missing"];
    if (whatIsThis() !== "undefined") return ["FAIL:bare call should report 'undefined'"];
    const o = {};
    if (getThisFromObject(o) !== "object") return ["FAIL:obj.method() should report 'object'"];
    return ["PASS:this is dynamic per call site"];
}
""";
        // Seed is an empty dictionary, so the attempt carries no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: this in regular functions is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define a function `whatIsThis()` (a regular function declaration) that returns `\"object\"` if `this` is a non-null object, `\"undefined\"` otherwise.",
                "Then define a `getThisFromObject(obj)` helper that calls `obj.method()` where `obj.method` is `whatIsThis`. Return whatever it returns.",
                "When you call `whatIsThis()` directly in strict mode, `this` is `undefined`. When you call `obj.method()`, `this` is `obj`."
            ],
            Hints: [
                "Start with the idea: this in regular functions. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
