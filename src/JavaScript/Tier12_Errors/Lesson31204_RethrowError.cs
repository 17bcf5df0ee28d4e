/*
 * Defines a graded challenge on catching an error, logging it and re-throwing it, through
 * `loggedRun(work, log)`. Its starter declares the function with an empty body.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier12_Errors;

public sealed class Lesson31204_RethrowError : LessonStrategyBase
{
    /// <summary>
    /// The single-id array names 31203, the previous error lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        31204,
        "Catch, log, re-throw",
        "Learn Catch, log, re-throw with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Exceptions,
        2,
        new[] { 31203 },
        new[] { "javascript", "errors", "rethrow" },
        5,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1204,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var instructions = new[] {"Concept first: Catch, log, re-throw is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define `loggedRun(work, log)` that calls `work()` and returns the result.","If `work` throws, push `\"caught: \" + err.message` to `log`, then RE-THROW the same error so the caller sees it too."};
        var hints = new[] {"Start with the idea: Catch, log, re-throw. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function loggedRun(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."};
        var prefix = "function loggedRun(work, log) {\n    // Use the lesson concept first, then refine.\n}\n";
        // On success, `loggedRun(() => 42, log)` must return 42 and leave the log empty, so
        // logging belongs only in the catch. On failure, the script catches whatever escapes: a
        // null result means the error was swallowed. The escaped error's message must still be
        // "boom", and `log2[0]` must read "caught: boom". The push must therefore come before the
        // re-throw, since nothing after `throw` runs.
        var testCode = "function runTests() {\n    if (typeof loggedRun !== \"function\") return [\"FAIL:loggedRun missing\"];\n    const log = [];\n    if (loggedRun(() => 42, log) !== 42) return [\"FAIL:happy path\"];\n    if (log.length !== 0) return [\"FAIL:log must stay empty on success\"];\n\n    const log2 = [];\n    let caught = null;\n    try { loggedRun(() => { throw new Error(\"boom\"); }, log2); } catch (e) { caught = e; }\n    if (caught === null) return [\"FAIL:must rethrow\"];\n    if (caught.message !== \"boom\") return [\"FAIL:must rethrow the SAME error\"];\n    if (log2[0] !== \"caught: boom\") return [\"FAIL:log entry wrong\"];\n    return [\"PASS:loggedRun logs and re-throws\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
