/*
 * Defines a graded challenge on `try`/`catch`/`finally` through an `audit(work, log)` function.
 * Its starter already declares the function signature.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier12_Errors;

public sealed class Lesson31201_TryCatchFinally : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        31201,
        "try / catch / finally",
        "Learn try / catch / finally with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Exceptions,
        2,
        new[] { 31200 },
        new[] { "javascript", "errors", "finally" },
        5,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1201,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // `audit` must return the same array it receives after pushing into it, which is what the
        // test script inspects.
        var instructions = new[] {"Concept first: try / catch / finally is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define `audit(work, log)` that takes a function `work` (no args, returns a string OR throws) and an array `log`.","In a try block, push the result of `work()` to `log`.","In a catch block, push `\"error\"` to `log`.","In a finally block, push `\"done\"` to `log`. ALWAYS push done last.","Return `log`."};
        var hints = new[] {"Start with the idea: try / catch / finally. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function audit(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."};
        // The starter's body is only a comment, so it returns undefined.
        // `JSON.stringify(undefined)` is undefined, not a string, so the first comparison fails
        // until the body is filled in.
        var prefix = "function audit(work, log) {\n    // Use the lesson concept first, then refine.\n}\n";
        // Each case passes a fresh empty array. With `() => "ok"` the log must be `["ok","done"]`;
        // with a throwing work function it must be `["error","done"]`. So the result is pushed
        // only when work returns, and "done" must come last in both cases. The comparison is by
        // JSON text, so any extra entry or a different order fails.
        var testCode = "function runTests() {\n    if (typeof audit !== \"function\") return [\"FAIL:audit missing\"];\n    const ok = audit(() => \"ok\", []);\n    if (JSON.stringify(ok) !== '[\"ok\",\"done\"]') return [\"FAIL:happy expected ['ok','done']\"];\n    const fail = audit(() => { throw new Error(\"x\"); }, []);\n    if (JSON.stringify(fail) !== '[\"error\",\"done\"]') return [\"FAIL:fail expected ['error','done']\"];\n    return [\"PASS:finally always logs done\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
