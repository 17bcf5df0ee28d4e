/*
 * Defines the lesson on constructing a Promise: the learner writes coinFlip, which resolves or
 * rejects depending on an injected rng function. BuildAttempt supplies the steps, hints, a stub
 * and an async test that passes fixed rng functions so that both outcomes are forced.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31301_PromiseBasics : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31301 (LessonNumber 1301) requires 31300, the callbacks lesson, which keeps the
        /// tier in order.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31301,
            Title: "new Promise(resolve, reject)",
            Description: "Learn new Promise(resolve, reject) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31300 },
            Tags: new[] { "javascript", "async", "promise" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1301,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Passing rng into coinFlip lets the test choose the branch: () =&gt; 0.9 is at least 0.5
        /// and must resolve to "heads", while () =&gt; 0.1 is below 0.5 and must reject.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The reject path is checked by awaiting inside try/catch and comparing caught.message
            // with "tails", so rejecting with a plain string or a differently worded Error fails.
            // The 0.5 boundary itself is never tested, so either choice there passes.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: new Promise(resolve, reject) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define `coinFlip(rng)` that returns a NEW Promise.",
                    "Inside the executor, call `rng()` (a function that returns 0..1).",
                    "If the result is `>= 0.5`, resolve with the string `\"heads\"`. Otherwise reject with `new Error(\"tails\")`.",
                },
                Hints: new[]
                {
                    "Start with the idea: new Promise(resolve, reject). In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function coinFlip(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
                },
                CodeTemplate:
@"function coinFlip(rng) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof coinFlip !== ""function"") return [""FAIL:coinFlip missing""];
    const heads = await coinFlip(() => 0.9);
    if (heads !== ""heads"") return [""FAIL:resolve path expected 'heads'""];
    let caught = null;
    try { await coinFlip(() => 0.1); } catch (e) { caught = e; }
    if (!caught || caught.message !== ""tails"") return [""FAIL:reject path expected new Error('tails')""];
    return [""PASS:coinFlip resolves or rejects based on rng()""];
}",
                new Dictionary<string, object>());
        }
    }
}
