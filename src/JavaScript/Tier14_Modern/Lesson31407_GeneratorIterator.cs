/*
 * Defines the lesson on making a class iterable with a generator method: RangeUpTo yields 0 up to,
 * but not including, n. BuildAttempt returns the steps with a full recipe, generic hints, a
 * comment-only starter and a synchronous test that spreads two instances into arrays.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern
{
    public sealed class Lesson31407_GeneratorIterator : LessonStrategyBase
    {
        /// <summary>
        /// Lesson 31407 (LessonNumber 1407) sits in the Advanced category and lists 31406 as its
        /// prerequisite.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31407,
            Title: "Symbol.iterator with a generator",
            Description: "Learn Symbol.iterator with a generator with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Advanced,
            Difficulty: 3,
            Prerequisites: new[] { 31406 },
            Tags: new[] { "javascript", "modern", "iterator" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1407,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// Spreading with [...x] calls x[Symbol.iterator](). A generator method returns an
        /// iterator, so the yields of i from 0 to n-1 become the array.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // runTests is a plain function because nothing here is async. The typeof check passes
            // for a class, since classes are functions. new RangeUpTo(5) must spread to
            // "[0,1,2,3,4]". With n = 0 the condition i < 0 is false at once, so nothing is
            // yielded and the result is "[]".
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Symbol.iterator with a generator is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Re-implement `RangeUpTo` (from the Tier 11 lesson) but use a generator method for `[Symbol.iterator]` — much shorter than the manual `next()` form.",
                    "Recipe: `class RangeUpTo { constructor(n) { this.n = n; } *[Symbol.iterator]() { for (let i = 0; i < this.n; i++) yield i; } }`.",
                },
                Hints: new[]
                {
                    "Start with the idea: Symbol.iterator with a generator. In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
                },
                CodeTemplate:
@"// Use the lesson concept first, then refine.
",
                TestCode:
@"function runTests() {
    if (typeof RangeUpTo !== ""function"") return [""FAIL:RangeUpTo missing""];
    if (JSON.stringify([...new RangeUpTo(5)]) !== ""[0,1,2,3,4]"") return [""FAIL:0..4""];
    if (JSON.stringify([...new RangeUpTo(0)]) !== ""[]"") return [""FAIL:empty""];
    return [""PASS:generator-based Symbol.iterator works""];
}",
                new Dictionary<string, object>());
        }
    }
}
