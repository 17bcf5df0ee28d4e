/*
 * Defines the lesson showing that an async function always returns a promise: the learner writes
 * getValue, which produces 7. BuildAttempt gives the steps, hints, a starter holding only a
 * comment, and an async test that checks the returned value is thenable and awaits to 7.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31304_AsyncFunctions : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31304 (LessonNumber 1304) follows 31303 and is rated difficulty 1.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31304,
            Title: "async functions",
            Description: "Learn async functions with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 1,
            Prerequisites: new[] { 31303 },
            Tags: new[] { "javascript", "async" },
            EstimatedMinutes: 4,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1304,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The CodeTemplate contains only a comment, so the learner must declare getValue from
        /// scratch. A missing declaration is caught by the first typeof check.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The thenable check reads p.then, so a getValue that returns null or undefined throws
            // a TypeError rather than returning FAIL. Any object with a then function, not only a
            // native Promise, passes that check before the await compares the value with 7.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: async functions is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define `getValue()` as an `async` function that returns the number `7`.",
                    "Even though there's no `await`, the `async` keyword causes the return value to be wrapped in a Promise.",
                    "`getValue()` therefore returns `Promise.resolve(7)` (effectively).",
                },
                Hints: new[]
                {
                    "Start with the idea: async functions. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function getValue(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
                },
                CodeTemplate:
@"// Use the lesson concept first, then refine.
",
                TestCode:
@"async function runTests() {
    if (typeof getValue !== ""function"") return [""FAIL:getValue missing""];
    const p = getValue();
    if (typeof p.then !== ""function"") return [""FAIL:must return a Promise""];
    if (await p !== 7) return [""FAIL:awaited value should be 7""];
    return [""PASS:async function returns a Promise""];
}",
                new Dictionary<string, object>());
        }
    }
}
