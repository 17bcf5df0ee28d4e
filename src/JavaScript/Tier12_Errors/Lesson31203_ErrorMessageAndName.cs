/*
 * Defines a graded challenge for a `describe(err)` function that formats an error as its name, a
 * colon and a space, then its message. The starter declares the function with an empty body.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier12_Errors;

public sealed class Lesson31203_ErrorMessageAndName : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        31203,
        "Reading Error.name and Error.message",
        "Learn Reading Error.name and Error.message with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Exceptions,
        1,
        new[] { 31202 },
        new[] { "javascript", "errors" },
        4,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1203,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The expected form is the name, exactly one colon and one space, then the message;
        // `Error.prototype.toString` produces the same text for these inputs.
        var instructions = new[] {"Concept first: Reading Error.name and Error.message is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define `describe(err)` that returns `\"<name>: <message>\"` for any Error-shaped object.","Examples: a `TypeError(\"bad arg\")` should produce `\"TypeError: bad arg\"`. A bare `new Error(\"x\")` produces `\"Error: x\"`."};
        var hints = new[] {"Start with the idea: Reading Error.name and Error.message. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function describe(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."};
        var prefix = "function describe(err) {\n    // Use the lesson concept first, then refine.\n}\n";
        // Three built-in types are checked: TypeError("bad arg") must give "TypeError: bad arg",
        // Error("x") must give "Error: x", and RangeError("oops") must give "RangeError: oops".
        // Reading `err.name` covers all three, because each built-in type carries its own name;
        // hard-coding "Error" passes only the second case. The empty-body starter returns
        // undefined and fails the first case.
        var testCode = "function runTests() {\n    if (typeof describe !== \"function\") return [\"FAIL:describe missing\"];\n    if (describe(new TypeError(\"bad arg\")) !== \"TypeError: bad arg\") return [\"FAIL:TypeError\"];\n    if (describe(new Error(\"x\")) !== \"Error: x\") return [\"FAIL:Error\"];\n    if (describe(new RangeError(\"oops\")) !== \"RangeError: oops\") return [\"FAIL:RangeError\"];\n    return [\"PASS:describe formats name + message\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
