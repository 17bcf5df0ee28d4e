/*
 * Defines the lesson contrasting sequential and parallel awaiting. runSequential awaits each
 * function in turn, and runParallel starts them all and then uses Promise.all. BuildAttempt
 * supplies the steps, hints, two async stubs and a test that feeds both the same three functions
 * and then an empty list.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31309_SequentialVsParallel : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31309 (LessonNumber 1309) is the hardest here, at difficulty 3 with 6 minutes,
        /// and it follows 31308.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31309,
            Title: "Sequential vs parallel awaits",
            Description: "Learn Sequential vs parallel awaits with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 3,
            Prerequisites: new[] { 31308 },
            Tags: new[] { "javascript", "async", "performance" },
            EstimatedMinutes: 6,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1309,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The inputs are functions, not promises, so each must be called to get its promise.
        /// runSequential calls the next function only after the previous await finishes, while
        /// runParallel calls all of them before waiting on any.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Each test function resolves immediately, so the checks compare only the output
            // arrays, not timing. Both helpers must return "[1,2,3]" for the three functions and
            // "[]" for an empty list. A loop that never runs and Promise.all([]) both give an
            // empty array.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Sequential vs parallel awaits is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define `runSequential(asyncFns)` that awaits each function ONE AT A TIME and returns the array of results.",
                    "Define `runParallel(asyncFns)` that calls every function (so all start), then `Promise.all`s the results.",
                    "Both should produce the same output array; the difference is wall-clock time when functions actually do I/O.",
                },
                Hints: new[]
                {
                    "Start with the idea: Sequential vs parallel awaits. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function runSequential(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
                },
                CodeTemplate:
@"async function runSequential(asyncFns) {
    // Use the lesson concept first, then refine.
}

async function runParallel(asyncFns) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof runSequential !== ""function"") return [""FAIL:runSequential missing""];
    if (typeof runParallel !== ""function"") return [""FAIL:runParallel missing""];
    const fns = [() => Promise.resolve(1), () => Promise.resolve(2), () => Promise.resolve(3)];
    if (JSON.stringify(await runSequential(fns)) !== ""[1,2,3]"") return [""FAIL:sequential""];
    if (JSON.stringify(await runParallel(fns)) !== ""[1,2,3]"") return [""FAIL:parallel""];
    if (JSON.stringify(await runSequential([])) !== ""[]"") return [""FAIL:empty seq""];
    if (JSON.stringify(await runParallel([])) !== ""[]"") return [""FAIL:empty par""];
    return [""PASS:both produce the same array""];
}",
                new Dictionary<string, object>());
        }
    }
}
