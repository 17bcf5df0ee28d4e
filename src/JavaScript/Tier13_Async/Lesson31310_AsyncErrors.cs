/*
 * Defines a graded async challenge in which `safeAwait(promise)` turns a rejection into a string
 * beginning with "rejected: ". Unlike the synchronous lessons, the test function is itself async
 * and awaits each case.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async;

public sealed class Lesson31310_AsyncErrors : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        31310,
        "Errors in async functions (try/catch around await)",
        "Learn Errors in async functions (try/catch around await) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Async,
        3,
        new[] { 31309 },
        new[] { "javascript", "async", "errors" },
        5,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1310,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The `await` in `return await promise` is needed: a bare `return promise` inside `try`
        // lets the rejection escape the catch, because the promise settles after the try block has
        // already exited.
        var instructions = new[] {"Concept first: Errors in async functions (try/catch around await) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define an async function `safeAwait(promise)` that awaits the given promise and returns its resolved value.","If the promise rejects, return the string `\"rejected: \" + err.message` instead of letting the rejection propagate.","Use `try { return await promise; } catch (e) { return \"rejected: \" + e.message; }`."};
        var hints = new[] {"Start with the idea: Errors in async functions (try/catch around await). In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."};
        // The starter is declared `async`, so even its empty body returns a promise, one that
        // resolves to undefined and fails the first check.
        var prefix = "async function safeAwait(promise) {\n    // Use the lesson concept first, then refine.\n}\n";
        // There are three cases, in order. `Promise.resolve(42)` must come back as 42,
        // `Promise.reject(new Error("boom"))` as "rejected: boom", and `Promise.resolve("hello")`
        // as "hello". A version that prefixes or stringifies every result fails the first or third
        // case. Because `runTests` is async, its array of messages arrives wrapped in a promise.
        var testCode = "async function runTests() {\n    if (typeof safeAwait !== \"function\") return [\"FAIL:safeAwait missing\"];\n    const ok = await safeAwait(Promise.resolve(42));\n    if (ok !== 42) return [\"FAIL:resolve path\"];\n    const bad = await safeAwait(Promise.reject(new Error(\"boom\")));\n    if (bad !== \"rejected: boom\") return [\"FAIL:reject path\"];\n    const okStr = await safeAwait(Promise.resolve(\"hello\"));\n    if (okStr !== \"hello\") return [\"FAIL:resolve path with string\"];\n    return [\"PASS:safeAwait handles both branches\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
