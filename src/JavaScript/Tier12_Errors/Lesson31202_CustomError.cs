/*
 * Defines a graded challenge in which the learner subclasses Error as `ValidationError` and throws
 * it from `validateAge`. The attempt packs instructions, hints, a comment-only starter and a Node
 * test script.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier12_Errors;

public sealed class Lesson31202_CustomError : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        31202,
        "Custom Error subclasses",
        "Learn Custom Error subclasses with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Exceptions,
        2,
        new[] { 31201 },
        new[] { "javascript", "errors", "custom" },
        4,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1202,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The range check rejects ages below 0 or above 130, so 0 and 130 themselves are accepted
        // and returned.
        var instructions = new[] {"Concept first: Custom Error subclasses is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define a class `ValidationError extends Error` with a constructor that takes `message` and calls `super(message)`. Set `this.name = \"ValidationError\"` so the error reports its type.","Define `validateAge(age)` that throws a new `ValidationError(\"age out of range\")` if `age < 0 || age > 130`. Otherwise returns `age`."};
        var hints = new[] {"Start with the idea: Custom Error subclasses. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function validateAge(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."};
        var prefix = "// Use the lesson concept first, then refine.\n";
        // `typeof` gives "function" for a class, which the first check relies on.
        // `validateAge(30)` must return 30. The error caught from `validateAge(-1)` must pass both
        // `instanceof ValidationError` and `instanceof Error`, and carry the name
        // "ValidationError" and the message "age out of range". A subclass inherits the name
        // "Error" unless it sets its own, so leaving out `this.name` fails the name check.
        var testCode = "function runTests() {\n    if (typeof ValidationError !== \"function\") return [\"FAIL:ValidationError class missing\"];\n    if (typeof validateAge !== \"function\") return [\"FAIL:validateAge missing\"];\n    if (validateAge(30) !== 30) return [\"FAIL:happy path\"];\n    let caught = null;\n    try { validateAge(-1); } catch (e) { caught = e; }\n    if (!(caught instanceof ValidationError)) return [\"FAIL:must throw a ValidationError\"];\n    if (caught.name !== \"ValidationError\") return [\"FAIL:name must be 'ValidationError'\"];\n    if (caught.message !== \"age out of range\") return [\"FAIL:message wrong\"];\n    if (!(caught instanceof Error)) return [\"FAIL:must inherit from Error\"];\n    return [\"PASS:ValidationError works\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
