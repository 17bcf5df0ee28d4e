/*
 * Builds a fixed challenge on rest parameters whose metadata follows lesson 30402. The starter
 * already declares sum(...numbers), so the learner writes only the body. BuildAttempt returns
 * literal hints, that starter and a runTests script with an empty dictionary as a BuiltAttempt.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: rest parameters.
    /// </summary>
    public sealed class Lesson30403_RestParameters : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The example sum() is 0 sets the rule for no arguments: the total starts at 0 rather
            // than coming from the first element.
            var hints = new[]
            {
                "Concept first: Rest parameters (...args) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `sum(...numbers)` that accepts any number of arguments and returns their sum.",
                "Examples: `sum()` is `0`. `sum(1)` is `1`. `sum(1, 2, 3, 4)` is `10`.",
            };
            // The skeleton keeps the doubled-backslash \n used in every lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Rest parameters (...args). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function sum(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // The rest parameter in the starter collects every argument into the array numbers,
            // which is empty when none are given.
            var starter = @"function sum(...numbers) {
    // Use the lesson concept first, then refine.
}
";
            // sum() passes an empty numbers array. A reduce with no initial value throws TypeError
            // on an empty array, so this check needs an explicit starting total of 0. sum(-5, 5)
            // checks that opposite values cancel to 0.
            var test = @"function runTests() {
    if (typeof sum !== ""function"") return [""FAIL:no function named sum""];
    if (sum() !== 0) return [""FAIL:sum() expected 0""];
    if (sum(1) !== 1) return [""FAIL:sum(1) expected 1""];
    if (sum(1, 2, 3, 4) !== 10) return [""FAIL:sum(1,2,3,4) expected 10""];
    if (sum(-5, 5) !== 0) return [""FAIL:sum(-5,5) expected 0""];
    return [""PASS:sum accepts any number of args via rest""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30403,
            Title: "Rest parameters (...args)",
            Description: "Learn Rest parameters (...args) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 30402 },
            Tags: new[] { "javascript", "functions", "rest" },
            EstimatedMinutes: 5,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 403,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
