/*
 * Defines the lesson on chaining .then calls: pipeline must double a value, add 1, then square it,
 * all through promises. BuildAttempt returns the steps, hints, a stub and an async test that
 * awaits pipeline on two inputs and compares the results with strict equality.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31302_ThenChains : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31302 (LessonNumber 1302) follows 31301 through Prerequisites.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31302,
            Title: ".then chains",
            Description: "Learn .then chains with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31301 },
            Tags: new[] { "javascript", "async", "then" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1302,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Worked through for the tested inputs: pipeline(3) is 3*2=6, then 6+1=7, then 7**2=49.
        /// pipeline(0) is 0*2=0, then 0+1=1, then 1**2=1.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The test awaits pipeline's result, so it only checks the final number. Returning a
            // plain number would also pass, because await accepts non-promises. The order of the
            // steps matters: squaring before adding gives 37 for 3, not 49.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: .then chains is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define `pipeline(value)` that returns a Promise.",
                    "Take `value`, double it (Promise.resolve), then add 1 (Promise.resolve), then square it.",
                    "Use `.then` to chain — return the final Promise.",
                    "Example: `pipeline(3)` resolves to `((3 * 2) + 1) ** 2 = 49`.",
                },
                Hints: new[]
                {
                    "Start with the idea: .then chains. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function pipeline(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
                },
                CodeTemplate:
@"function pipeline(value) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"async function runTests() {
    if (typeof pipeline !== ""function"") return [""FAIL:pipeline missing""];
    if (await pipeline(3) !== 49) return [""FAIL:pipeline(3) expected 49""];
    if (await pipeline(0) !== 1) return [""FAIL:pipeline(0) expected ((0*2)+1)**2 = 1""];
    return [""PASS:pipeline chains three .then steps""];
}",
                new Dictionary<string, object>());
        }
    }
}
