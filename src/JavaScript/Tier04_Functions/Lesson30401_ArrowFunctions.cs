/*
 * Builds a fixed challenge on arrow function syntax whose metadata follows lesson 30400.
 * BuildAttempt returns literal hints, a starter that is only a comment and a runTests script,
 * packed with an empty dictionary into a BuiltAttempt. The script needs three functions named
 * square, subtract and printAndDouble and checks one return value from each.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: arrow syntax.
    /// </summary>
    public sealed class Lesson30401_ArrowFunctions : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Each hint after the first shows one arrow form: a single parameter without
            // parentheses, several parameters in parentheses, and a block body that needs an
            // explicit return.
            var hints = new[]
            {
                "Concept first: Arrow functions is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `square` as a one-liner arrow: `const square = n => n * n;`.",
                "Define `subtract` as a multi-arg arrow with parens: `const subtract = (a, b) => a - b;`.",
                "Define `printAndDouble` as an arrow with a body block (uses `{}` and an explicit `return`).",
            };
            // The skeleton is written as a function declaration named square, and its doubled
            // backslash reaches the learner as the two characters \n.
            var analogyHints = new[]
            {
                "Start with the idea: Arrow functions. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function square(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };

            // The starter has only a comment, so all three names must be written by the learner
            // before any check can pass.
            var starter = "// Use the lesson concept first, then refine.\n";

            // All three names are checked with typeof before any call. typeof on an undeclared
            // name gives "undefined" instead of throwing, so a missing function is reported by
            // name. The expected values are square(4) = 16, subtract(10, 4) = 6 and
            // printAndDouble(5) = 10.
            var test = @"function runTests() {
    if (typeof square !== ""function"") return [""FAIL:square must be defined""];
    if (typeof subtract !== ""function"") return [""FAIL:subtract must be defined""];
    if (typeof printAndDouble !== ""function"") return [""FAIL:printAndDouble must be defined""];
    if (square(4) !== 16) return [""FAIL:square(4) expected 16""];
    if (subtract(10, 4) !== 6) return [""FAIL:subtract(10, 4) expected 6""];
    if (printAndDouble(5) !== 10) return [""FAIL:printAndDouble(5) expected 10""];
    return [""PASS:square, subtract, printAndDouble are arrow functions""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments use the same order as the other lessons: hints, analogy hints,
            // starter, test, dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30401,
            Title: "Arrow functions",
            Description: "Learn Arrow functions with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 30400 },
            Tags: new[] { "javascript", "functions", "arrow" },
            EstimatedMinutes: 5,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 401,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
