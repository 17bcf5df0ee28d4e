/*
 * Defines a graded challenge that pairs a throwing `divideOrComplain` with a catching wrapper,
 * `tryDivide`. The built attempt carries instructions, hints, a comment-only starter and a Node
 * test script.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier12_Errors;

public sealed class Lesson31200_ThrowAndCatch : LessonStrategyBase
{
    /// <summary>
    /// The single-id array names 31104, and the category switches to LessonCategory.Exceptions for
    /// this group of lessons.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        31200,
        "throw and try/catch",
        "Learn throw and try/catch with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Exceptions,
        2,
        new[] { 31104 },
        new[] { "javascript", "errors" },
        5,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1200,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The guard uses strict equality, `b === 0`, so only the number zero triggers the throw.
        var instructions = new[] {"Concept first: throw and try/catch is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define `divideOrComplain(a, b)` that returns `a / b`, but `throw new Error(\"divide by zero\")` when `b === 0`.","Define `tryDivide(a, b)` that calls `divideOrComplain(a, b)` inside a try/catch. On throw, return the string `\"failed: \" + err.message`. On success, return the numeric result."};
        var hints = new[] {"Start with the idea: throw and try/catch. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function divideOrComplain(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."};
        var prefix = "// Use the lesson concept first, then refine.\n";
        // `tryDivide(10, 2)` must return the number 5. `tryDivide(10, 0)` must return exactly
        // "failed: divide by zero", so the thrown message and the prefix must match character for
        // character. The last check calls `divideOrComplain(1, 0)` directly, so returning Infinity
        // (what 1 / 0 gives in JavaScript) or a string instead of throwing fails.
        var testCode = "function runTests() {\n    if (typeof divideOrComplain !== \"function\") return [\"FAIL:divideOrComplain missing\"];\n    if (typeof tryDivide !== \"function\") return [\"FAIL:tryDivide missing\"];\n    if (tryDivide(10, 2) !== 5) return [\"FAIL:happy path\"];\n    if (tryDivide(10, 0) !== \"failed: divide by zero\") return [\"FAIL:catch path\"];\n    let threw = false;\n    try { divideOrComplain(1, 0); } catch (e) { threw = true; }\n    if (!threw) return [\"FAIL:divideOrComplain must throw on b=0\"];\n    return [\"PASS:throw and catch\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
