/*
 * Defines the lesson on await: the learner writes addTwo, which awaits two promises and returns
 * their sum. BuildAttempt supplies the steps, generic hints, a comment-only starter and an async
 * test with three sums, including zero and a negative operand.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    public sealed class Lesson31305_Await : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31305 (LessonNumber 1305) follows 31304.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31305,
            Title: "await: pause until a Promise resolves",
            Description: "Learn await: pause until a Promise resolves with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31304 },
            Tags: new[] { "javascript", "async", "await" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1305,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The hint skeleton names a placeholder task function, so the learner has to rename it to
        /// addTwo as the steps say; the test looks up addTwo by name.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The three checks are 2+3=5, 0+0=0 and -1+1=0, each compared with strict equality.
            // Because runTests awaits addTwo's result, what is verified is the resolved sum.
            // Forgetting to await an argument makes the + operate on a Promise object, which
            // yields a string and fails the check.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: await: pause until a Promise resolves is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define an async function `addTwo(promiseA, promiseB)` that awaits both promises and returns their sum.",
                    "Both awaits should be inside the same function body — the function pauses at each await until that promise resolves.",
                },
                Hints: new[]
                {
                    "Start with the idea: await: pause until a Promise resolves. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
                },
                CodeTemplate:
@"// Use the lesson concept first, then refine.
",
                TestCode:
@"async function runTests() {
    if (typeof addTwo !== ""function"") return [""FAIL:addTwo missing""];
    if (await addTwo(Promise.resolve(2), Promise.resolve(3)) !== 5) return [""FAIL:basic""];
    if (await addTwo(Promise.resolve(0), Promise.resolve(0)) !== 0) return [""FAIL:zero""];
    if (await addTwo(Promise.resolve(-1), Promise.resolve(1)) !== 0) return [""FAIL:negative""];
    return [""PASS:addTwo awaits both""];
}",
                new Dictionary<string, object>());
        }
    }
}
