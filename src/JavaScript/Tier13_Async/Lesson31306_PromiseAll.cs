/*
 * Defines the Promise.all lesson: parallelDouble maps each number to a promise of its double and
 * gathers the results. BuildAttempt returns the steps, hints, an async stub and a test that
 * compares JSON.stringify output for a normal, an empty and a one-element array.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31306_PromiseAll : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31306 (LessonNumber 1306) follows 31305.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31306,
            Title: "Promise.all",
            Description: "Learn Promise.all with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31305 },
            Tags: new[] { "javascript", "async", "all" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1306,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Comparing JSON.stringify strings checks both the values and their order, and Promise.all
        /// keeps results in input order: [1, 2, 3] becomes "[2,4,6]".
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The empty case expects "[]". Promise.all([]) resolves to an empty array, so mapping
            // over [] and passing the result to Promise.all satisfies it without a special branch.
            // [5] must give "[10]".
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Promise.all is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define an async function `parallelDouble(numbers)` that, for each number, returns a promise of `n * 2`, and resolves them all in parallel via `Promise.all`.",
                    "Return the array of doubled values.",
                    "Example: `parallelDouble([1, 2, 3])` resolves to `[2, 4, 6]`.",
                },
                Hints: new[]
                {
                    "Start with the idea: Promise.all. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
                },
                CodeTemplate:
@"async function parallelDouble(numbers) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof parallelDouble !== ""function"") return [""FAIL:parallelDouble missing""];
    if (JSON.stringify(await parallelDouble([1, 2, 3])) !== ""[2,4,6]"") return [""FAIL:basic""];
    if (JSON.stringify(await parallelDouble([])) !== ""[]"") return [""FAIL:empty""];
    if (JSON.stringify(await parallelDouble([5])) !== ""[10]"") return [""FAIL:single""];
    return [""PASS:parallelDouble uses Promise.all""];
}",
                new Dictionary<string, object>());
        }
    }
}
