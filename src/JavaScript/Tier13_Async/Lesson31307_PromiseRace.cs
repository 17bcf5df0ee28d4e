/*
 * Defines the Promise.race lesson: firstSettled returns whichever of two promises settles first,
 * whether it fulfils or rejects. BuildAttempt supplies the steps, hints, an async stub and a test
 * with two already-settled inputs, where array order decides the winner.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31307_PromiseRace : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31307 (LessonNumber 1307) follows 31306 with a 4-minute estimate.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31307,
            Title: "Promise.race",
            Description: "Learn Promise.race with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31306 },
            Tags: new[] { "javascript", "async", "race" },
            EstimatedMinutes: 4,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1307,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The stub is declared async, so returning Promise.race([a, b]) makes the async function's
        /// promise adopt the race's outcome, including a rejection.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // With Promise.resolve("a") and Promise.resolve("b") both already fulfilled, race
            // settles with the first in the array, so passing [a, b] gives "a" and [b, a] would
            // fail. In the second check, the rejected promise comes first, so its Error with
            // message "boom" must reach the test's catch; swallowing it with a catch inside
            // firstSettled fails.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Promise.race is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define an async function `firstSettled(a, b)` that returns whichever of the two promises **settles** first via `Promise.race`.",
                    "If the winner resolves, the returned promise resolves with that value. If the winner rejects, the returned promise rejects with that error.",
                    "We say *settled* (not *resolved*) because `Promise.race` doesn't care which way it goes — first to finish wins, even if it's a rejection.",
                },
                Hints: new[]
                {
                    "Start with the idea: Promise.race. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
                },
                CodeTemplate:
@"async function firstSettled(a, b) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof firstSettled !== ""function"") return [""FAIL:firstSettled missing""];
    // Both already-resolved: order in array determines winner (microtask order).
    if (await firstSettled(Promise.resolve(""a""), Promise.resolve(""b"")) !== ""a"") return [""FAIL:already-resolved race""];
    let caught = null;
    try { await firstSettled(Promise.reject(new Error(""boom"")), Promise.resolve(""b"")); } catch (e) { caught = e; }
    if (!caught || caught.message !== ""boom"") return [""FAIL:rejection should propagate""];
    return [""PASS:firstSettled races two promises (resolve OR reject)""];
}",
                new Dictionary<string, object>());
        }
    }
}
