/*
 * Builds a fixed JavaScript challenge on the two ways of defining a function and gives it metadata
 * that lists lesson 30308 as its prerequisite. BuildAttempt puts every piece together from
 * literals: two hint lists, a starter that is only a comment, and a grading script. It wraps them,
 * with an empty dictionary, in a BuiltAttempt. The script defines runTests, which checks that
 * addDeclared and addExpressed exist and return a + b, and it stops at the first check that fails.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: declaration vs expression.
    /// </summary>
    public sealed class Lesson30400_DeclarationVsExpression : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Hints go from concept to concrete. After the shared opening line they give the exact
            // declaration and expression forms for the names the test calls, then state that both
            // return a + b.
            var hints = new[]
            {
                "Concept first: Function declaration vs expression is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `addDeclared` as a *function declaration*: `function addDeclared(a, b) { ... }`.",
                "Define `addExpressed` as a *function expression* assigned to a `const`: `const addExpressed = function(a, b) { ... };`.",
                "Both should return `a + b`. The lesson is about the *shape*, not the math.",
            };
            // The skeleton's \\n escapes are doubled in a regular C# string, so the learner sees a
            // backslash followed by n, not a line break.
            var analogyHints = new[]
            {
                "Start with the idea: Function declaration vs expression. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function addDeclared(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };

            // Because the starter is only a comment, the learner writes both functions from
            // nothing, and the first typeof check fails on the unchanged starter.
            var starter = "// Use the lesson concept first, then refine.\n";

            // In this verbatim string each doubled quote becomes one JavaScript quote. runTests
            // returns a one-element array whose string starts with FAIL: or PASS:, and the first
            // failed check returns at once. Example: if addDeclared(2, 3) gives 6, the result is
            // ["FAIL:addDeclared(2, 3) wrong"] and the -4, 4 checks never run.
            var test = @"function runTests() {
    if (typeof addDeclared !== ""function"") return [""FAIL:addDeclared must be a function declaration""];
    if (typeof addExpressed !== ""function"") return [""FAIL:addExpressed must be a function expression assigned to a const""];
    if (addDeclared(2, 3) !== 5) return [""FAIL:addDeclared(2, 3) wrong""];
    if (addExpressed(2, 3) !== 5) return [""FAIL:addExpressed(2, 3) wrong""];
    if (addDeclared(-4, 4) !== 0) return [""FAIL:addDeclared(-4, 4) wrong""];
    if (addExpressed(-4, 4) !== 0) return [""FAIL:addExpressed(-4, 4) wrong""];
    return [""PASS:both shapes return a + b""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the order hints, analogy hints, starter, test script,
            // dictionary, and every lesson in this tier uses that order.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30400,
            Title: "Function declaration vs expression",
            Description: "Learn Function declaration vs expression with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 30308 },
            Tags: new[] { "javascript", "functions" },
            EstimatedMinutes: 5,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 400,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
