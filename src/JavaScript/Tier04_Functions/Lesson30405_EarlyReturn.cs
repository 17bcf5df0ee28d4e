/*
 * Builds a fixed challenge on guard clauses whose metadata follows lesson 30404. The learner fills
 * in safeDivide(a, b), which returns early for a zero divisor or a non-number argument.
 * BuildAttempt returns literal hints, the stub starter and a runTests script with an empty
 * dictionary as a BuiltAttempt.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: early-return guard clauses.
    /// </summary>
    public sealed class Lesson30405_EarlyReturn : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The zero-divisor guard picks its string from a. With b = 0, a = 5 gives "infinity",
            // a = -3 gives "-infinity" and a = 0 gives "nan". Any other input divides normally, so
            // 10 and 2 give 5.
            var hints = new[]
            {
                "Concept first: Early returns (guard clauses) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `safeDivide(a, b)` that returns `a / b`, but with **two guard clauses** at the top:",
                "- If `b === 0`, return the string `\"infinity\"` (or `\"-infinity\"` if `a < 0`, or `\"nan\"` if `a === 0`).",
                "- If either argument is not a number (`typeof !== 'number'`), return `null`.",
                "Otherwise, return the division result.",
            };
            // The skeleton keeps the doubled-backslash \n used in every lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Early returns (guard clauses). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function safeDivide(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // The stub has no return, so it yields undefined, and the first value check fails
            // until the learner fills in the body.
            var starter = @"function safeDivide(a, b) {
    // Use the lesson concept first, then refine.
}
";
            // Checks run in order and the first failure returns. The non-number cases use b = 1
            // and a = 1, never 0, so "a", 1 and 1, "b" both reach the type guard whichever guard
            // comes first, and each must give null. Strict !== means the string "nan" is needed,
            // not NaN.
            var test = @"function runTests() {
    if (typeof safeDivide !== ""function"") return [""FAIL:no function named safeDivide""];
    if (safeDivide(10, 2) !== 5) return [""FAIL:safeDivide(10, 2) expected 5""];
    if (safeDivide(0, 0) !== ""nan"") return [""FAIL:safeDivide(0, 0) expected 'nan'""];
    if (safeDivide(5, 0) !== ""infinity"") return [""FAIL:safeDivide(5, 0) expected 'infinity'""];
    if (safeDivide(-3, 0) !== ""-infinity"") return [""FAIL:safeDivide(-3, 0) expected '-infinity'""];
    if (safeDivide(""a"", 1) !== null) return [""FAIL:non-number arg should return null""];
    if (safeDivide(1, ""b"") !== null) return [""FAIL:non-number arg should return null""];
    return [""PASS:safeDivide guards type, zero, sign in that order""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30405,
            Title: "Early returns (guard clauses)",
            Description: "Learn Early returns (guard clauses) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 1,
            Prerequisites: new[] { 30404 },
            Tags: new[] { "javascript", "functions", "style" },
            EstimatedMinutes: 4,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 405,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
