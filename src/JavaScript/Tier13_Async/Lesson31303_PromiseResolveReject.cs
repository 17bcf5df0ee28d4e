/*
 * Defines the lesson on Promise.resolve and Promise.reject. The learner writes two functions: wrap
 * returns an already-fulfilled promise, and boom returns an already-rejected one. BuildAttempt
 * supplies the steps, hints, a two-function stub and an async test that checks both functions
 * exist before exercising either.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31303_PromiseResolveReject : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31303 (LessonNumber 1303) is rated difficulty 1 with a 4-minute estimate, and it
        /// follows 31302.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31303,
            Title: "Promise.resolve and Promise.reject",
            Description: "Learn Promise.resolve and Promise.reject with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 1,
            Prerequisites: new[] { 31302 },
            Tags: new[] { "javascript", "async", "promise" },
            EstimatedMinutes: 4,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1303,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The starter code declares both wrap and boom. The test's two typeof checks come first,
        /// so a missing function gives a FAIL string rather than a ReferenceError later.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // wrap(42) must await to exactly 42. boom("nope") is awaited inside try/catch, and the
            // caught error's message must equal "nope", so the message has to be wrapped in an
            // Error; rejecting with the bare string leaves message undefined and fails.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Promise.resolve and Promise.reject is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define `wrap(value)` that returns `Promise.resolve(value)` — an already-resolved promise that yields `value`.",
                    "Define `boom(message)` that returns `Promise.reject(new Error(message))` — an already-rejected promise.",
                },
                Hints: new[]
                {
                    "Start with the idea: Promise.resolve and Promise.reject. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function wrap(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
                },
                CodeTemplate:
@"function wrap(value) {
    // Use the lesson concept first, then refine.
}

function boom(message) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof wrap !== ""function"") return [""FAIL:wrap missing""];
    if (typeof boom !== ""function"") return [""FAIL:boom missing""];
    if (await wrap(42) !== 42) return [""FAIL:wrap""];
    let caught = null;
    try { await boom(""nope""); } catch (e) { caught = e; }
    if (!caught || caught.message !== ""nope"") return [""FAIL:boom""];
    return [""PASS:wrap and boom""];
}",
                new Dictionary<string, object>());
        }
    }
}
