/*
 * Builds a fixed challenge whose metadata follows lesson 30407. The learner returns an exact array
 * of three given sentences from whichHoists. BuildAttempt returns literal hints, the stub starter
 * and a runTests script with an empty dictionary as a BuiltAttempt. The script compares the
 * returned array entry by entry with its own copy of those sentences.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: variable + function hoisting.
    /// </summary>
    public sealed class Lesson30408_Hoisting : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The third hint holds the exact required strings, escaped for C#. They must match
            // expected in runTests character for character, so changing one place means changing
            // the other too.
            var hints = new[]
            {
                "Concept first: Hoisting is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `whichHoists()` that returns an array of strings describing what JavaScript hoists.",
                "It must return EXACTLY this array: `[\"function declarations are hoisted\", \"let and const are not hoisted\", \"var declarations are hoisted but initialized to undefined\"]`.",
                "Spelling, casing, and order all matter — copy the strings exactly.",
            };
            // The skeleton keeps the doubled-backslash \n used in every lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Hoisting. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function whichHoists(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // The stub takes no parameters and returns undefined, so the array check fails until
            // it returns an array.
            var starter = @"function whichHoists() {
    // Use the lesson concept first, then refine.
}
";
            // It checks Array.isArray first, then the length, then each index with !==. Missing or
            // extra entries, a changed order, or any difference in spelling or case all fail. A
            // mismatch message names the index and both values, for example entry 1 expected 'let
            // and const are not hoisted' but got whatever the learner returned. The length check
            // runs first, so got[i] never reads past the array.
            var test = @"function runTests() {
    if (typeof whichHoists !== ""function"") return [""FAIL:no function named whichHoists""];
    const expected = [
        ""function declarations are hoisted"",
        ""let and const are not hoisted"",
        ""var declarations are hoisted but initialized to undefined""
    ];
    const got = whichHoists();
    if (!Array.isArray(got)) return [""FAIL:whichHoists must return an array""];
    if (got.length !== expected.length) return [""FAIL:whichHoists must return exactly "" + expected.length + "" entries""];
    for (let i = 0; i < expected.length; i++) {
        if (got[i] !== expected[i]) return [""FAIL:entry "" + i + "" expected '"" + expected[i] + ""' but got '"" + got[i] + ""'""];
    }
    return [""PASS:whichHoists summarizes the three hoisting rules""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30408,
            Title: "Hoisting",
            Description: "Learn Hoisting with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 3,
            Prerequisites: new[] { 30407 },
            Tags: new[] { "javascript", "functions", "hoisting" },
            EstimatedMinutes: 5,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 408,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
