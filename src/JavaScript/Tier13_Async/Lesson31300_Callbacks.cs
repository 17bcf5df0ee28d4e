/*
 * Defines the first async lesson, which asks the learner to write an error-first callback function
 * and grades it in Node. Metadata places the lesson in the catalogue. BuildAttempt packages the
 * steps, hints, starter code and a JavaScript test that calls the learner's nodeStyle once with a
 * good value and once with a missing one.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier13_Async
{
    // ──────────────────────────────────────────────────────────────
    // Tier 13 — Async JavaScript (31300-31399)
    //
    // Node-backed lessons that teach the progression of async:
    //   callbacks → Promise → then → catch → async/await
    // ──────────────────────────────────────────────────────────────

    public sealed class Lesson31300_Callbacks : LessonStrategyBase
    {
        /// <summary>
        /// Id 31300 is LessonNumber 1300 plus 30000, the same offset every lesson in this document
        /// uses. Prerequisites points at 31204, and lesson 31301 in turn names this Id.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 31300,
            Title: "Callbacks (the original async)",
            Description: "Learn Callbacks (the original async) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Async,
            Difficulty: 2,
            Prerequisites: new[] { 31204 },
            Tags: new[] { "javascript", "async", "callbacks" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 1300,
            Shape: LessonShape.ClassMembers);

        /// <summary>
        /// The test reads its captured result on the line right after calling nodeStyle, so the
        /// callback must run synchronously. If the learner defers it, ok is still null, and reading
        /// ok.err throws instead of returning a FAIL string.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // runTests returns a one-element array whose string starts with FAIL: or PASS:, and it
            // stops at the first failed check. The checks are strict: for 42 the error must be
            // exactly null, so undefined fails. For null, the value must be exactly null and the
            // error message exactly "missing". Only null is tested, not undefined.
            return new BuiltAttempt(
                Instructions: new[]
                {
                    "Concept first: Callbacks (the original async) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                    "Define `nodeStyle(value, callback)` that simulates a Node-style callback API.",
                    "If `value` is `null` or `undefined`, call `callback(new Error('missing'), null)`.",
                    "Otherwise call `callback(null, value)`.",
                    "Always invoke the callback synchronously for this lesson — production callbacks would defer with `setTimeout(..., 0)`.",
                },
                Hints: new[]
                {
                    "Start with the idea: Callbacks (the original async). In plain words, describe what input goes in and what output should come out.",
                    "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                    "Syntax skeleton: `function nodeStyle(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
                },
                CodeTemplate:
@"function nodeStyle(value, callback) {
    // Use the lesson concept first, then refine.
}
",
                TestCode:
@"function runTests() {
    if (typeof nodeStyle !== ""function"") return [""FAIL:nodeStyle missing""];
    let ok = null;
    nodeStyle(42, (err, val) => { ok = { err, val }; });
    if (ok.err !== null || ok.val !== 42) return [""FAIL:happy path expected (null, 42)""];
    let bad = null;
    nodeStyle(null, (err, val) => { bad = { err, val }; });
    if (!bad.err || bad.err.message !== ""missing"" || bad.val !== null) return [""FAIL:error path""];
    return [""PASS:nodeStyle uses Node-style callbacks""];
}",
                new Dictionary<string, object>());
        }
    }
}
