/*
 * Defines the Promise.allSettled lesson: summarize turns a mixed list of fulfilled and rejected
 * promises into one string per entry. BuildAttempt supplies the steps, hints, an async stub and a
 * single test with three promises whose expected JSON output lists every outcome in order.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31308_PromiseAllSettled : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31308 (LessonNumber 1308) follows 31307.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31308,
            Title: "Promise.allSettled",
            Description: "Learn Promise.allSettled with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31307 },
            Tags: new[] { "javascript", "async", "allSettled" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1308,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// allSettled yields objects whose status is "fulfilled", with a value, or "rejected", with
        /// a reason. Each object maps to "ok:" plus the value or "err:" plus reason.message.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Traced: Promise.resolve(1) gives "ok:1", the rejection with Error("x") gives
            // "err:x", and Promise.resolve("ok") gives "ok:ok". The joined JSON must equal
            // ["ok:1","err:x","ok:ok"] exactly. Using Promise.all instead would reject on the
            // second entry and throw out of runTests.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Promise.allSettled is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define an async function `summarize(promises)` that returns an array of strings — one per input promise.",
                    "For each promise: `\"ok:\" + value` on fulfilled, `\"err:\" + reason.message` on rejected.",
                    "Use `Promise.allSettled(promises)` so a rejection doesn't stop the others.",
                },
                Hints: new[]
                {
                    "Start with the idea: Promise.allSettled. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
                },
                CodeTemplate:
@"async function summarize(promises) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof summarize !== ""function"") return [""FAIL:summarize missing""];
    const out = await summarize([Promise.resolve(1), Promise.reject(new Error(""x"")), Promise.resolve(""ok"")]);
    if (JSON.stringify(out) !== '[""ok:1"",""err:x"",""ok:ok""]') return [""FAIL:expected three outcomes""];
    return [""PASS:summarize collects all settlements""];
}",
                new Dictionary<string, object>());
        }
    }
}
