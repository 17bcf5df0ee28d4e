/*
 * Builds a fixed challenge on passing and returning functions, and its metadata follows lesson
 * 30408. The starter stubs applyTwice, which takes a function, and multiplier, which must return
 * one. BuildAttempt packs literal hints, that starter, a runTests script and an empty dictionary
 * into a BuiltAttempt.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: higher-order functions (functions as first-class values).
    /// </summary>
    public sealed class Lesson30409_HigherOrderFunctions : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The examples trace both functions. applyTwice(x => x + 1, 5) goes 5, 6, 7.
            // multiplier(3) returns a function, and calling that with 4 gives 12.
            var hints = new[]
            {
                "Concept first: Higher-order functions is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `applyTwice(fn, value)` that returns `fn(fn(value))`.",
                "Define `multiplier(factor)` that returns a NEW function which takes one number and returns it times `factor`.",
                "Examples: `applyTwice(x => x + 1, 5)` returns `7`. `multiplier(3)(4)` returns `12`.",
            };
            // The skeleton names only applyTwice and keeps the doubled-backslash \n used in every
            // lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Higher-order functions. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function applyTwice(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // Both stubs return undefined, so the first value check fails, and multiplier needs a
            // returned function before triple can be called.
            var starter = @"function applyTwice(fn, value) {
    // Use the lesson concept first, then refine.
}

function multiplier(factor) {
    // Use the lesson concept first, then refine.
}
";
            // applyTwice(x => x * 2, 3) must go 3, 6, 12. Calling fn(value) once and returning it
            // gives 6, so fn has to run on its own result. triple is checked with typeof before
            // the call, so a multiplier that returns a number gets a FAIL instead of a TypeError.
            // multiplier(0)(7) checks that a factor of 0 gives 0.
            var test = @"function runTests() {
    if (typeof applyTwice !== ""function"") return [""FAIL:no function named applyTwice""];
    if (typeof multiplier !== ""function"") return [""FAIL:no function named multiplier""];
    if (applyTwice(x => x + 1, 5) !== 7) return [""FAIL:applyTwice(+1, 5) expected 7""];
    if (applyTwice(x => x * 2, 3) !== 12) return [""FAIL:applyTwice(*2, 3) expected 12""];
    const triple = multiplier(3);
    if (typeof triple !== ""function"") return [""FAIL:multiplier must return a function""];
    if (triple(4) !== 12) return [""FAIL:triple(4) expected 12""];
    if (multiplier(0)(7) !== 0) return [""FAIL:multiplier(0)(7) expected 0""];
    return [""PASS:applyTwice and multiplier compose first-class functions""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30409,
            Title: "Higher-order functions",
            Description: "Learn Higher-order functions with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 30408 },
            Tags: new[] { "javascript", "functions", "hof" },
            EstimatedMinutes: 6,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 409,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
