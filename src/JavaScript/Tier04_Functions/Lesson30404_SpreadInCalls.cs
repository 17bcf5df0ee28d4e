/*
 * Builds a fixed challenge on spreading an array into a call, and its metadata follows lesson
 * 30403. The starter holds a stub maxOfArray(numbers). BuildAttempt returns literal hints, that
 * starter and a runTests script with an empty dictionary as a BuiltAttempt. The script checks the
 * maximum for mixed, all-negative, single-element and empty arrays.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: spreading arrays into call-sites.
    /// </summary>
    public sealed class Lesson30404_SpreadInCalls : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The hint gives -Infinity for an empty array, which is what Math.max returns when
            // called with no arguments.
            var hints = new[]
            {
                "Concept first: Spread (...) in function calls is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `maxOfArray(numbers)` that returns the maximum of the array using `Math.max(...)` with the **spread** operator.",
                "Examples: `maxOfArray([1, 9, 4])` is `9`. `maxOfArray([])` is `-Infinity` (Math.max of nothing).",
            };
            // The skeleton keeps the doubled-backslash \n used in every lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Spread (...) in function calls. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function maxOfArray(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // The stub takes the whole array as one parameter. Spreading happens at the Math.max
            // call, not in this signature.
            var starter = @"function maxOfArray(numbers) {
    // Use the lesson concept first, then refine.
}
";
            // [-5, -2, -10] must give -2, so a loop that starts its maximum at 0 would wrongly
            // return 0. [] must give -Infinity, which Math.max(...[]) returns because the spread
            // passes no arguments.
            var test = @"function runTests() {
    if (typeof maxOfArray !== ""function"") return [""FAIL:no function named maxOfArray""];
    if (maxOfArray([1, 9, 4]) !== 9) return [""FAIL:maxOfArray([1,9,4]) expected 9""];
    if (maxOfArray([-5, -2, -10]) !== -2) return [""FAIL:maxOfArray([-5,-2,-10]) expected -2""];
    if (maxOfArray([42]) !== 42) return [""FAIL:single-element max wrong""];
    if (maxOfArray([]) !== -Infinity) return [""FAIL:empty max should be -Infinity""];
    return [""PASS:maxOfArray spreads the array into Math.max""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30404,
            Title: "Spread (...) in function calls",
            Description: "Learn Spread (...) in function calls with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 30403 },
            Tags: new[] { "javascript", "functions", "spread" },
            EstimatedMinutes: 4,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 404,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
