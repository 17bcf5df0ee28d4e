/*
 * Builds a fixed challenge on default parameter values whose metadata follows lesson 30401. Unlike
 * a comment-only starter, this one already holds the greet signature with its default, so the
 * learner only writes the body. BuildAttempt packs hints, analogy hints, the starter, a runTests
 * script and an empty dictionary into a BuiltAttempt.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: default parameter values.
    /// </summary>
    public sealed class Lesson30402_DefaultParameters : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The examples fix the exact output format. greet("Ada") takes "Hello" as the
            // salutation and gives "Hello, Ada!", with a comma, a space and a trailing exclamation
            // mark.
            var hints = new[]
            {
                "Concept first: Default parameter values is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `greet(name, salutation = \"Hello\")` that returns `\"<salutation>, <name>!\"`.",
                "When the caller omits `salutation`, the function should use `\"Hello\"`.",
                "Examples: `greet(\"Ada\")` returns `\"Hello, Ada!\"`; `greet(\"Ada\", \"Hi\")` returns `\"Hi, Ada!\"`.",
            };
            // As in the other lessons, the doubled backslash leaves a literal \n in the skeleton
            // text.
            var analogyHints = new[]
            {
                "Start with the idea: Default parameter values. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function greet(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // Doubled quotes in this verbatim string become "Hello" in JavaScript. The closing
            // newline ends the starter after the function's brace.
            var starter = @"function greet(name, salutation = ""Hello"") {
    // Use the lesson concept first, then refine.
}
";
            // The last check passes undefined on purpose. JavaScript uses a default for an
            // explicit undefined as well as for a missing argument, so greet("Ada", undefined)
            // must also give "Hello, Ada!". Here \"" turns into \" in the script, which is an
            // escaped quote inside the FAIL message.
            var test = @"function runTests() {
    if (typeof greet !== ""function"") return [""FAIL:no function named greet""];
    if (greet(""Ada"") !== ""Hello, Ada!"") return [""FAIL:default not applied for greet(\""Ada\"")""];
    if (greet(""Ada"", ""Hi"") !== ""Hi, Ada!"") return [""FAIL:explicit salutation not used""];
    if (greet(""Ada"", undefined) !== ""Hello, Ada!"") return [""FAIL:default should fire when undefined is passed explicitly""];
    return [""PASS:greet uses the default salutation when not supplied""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30402,
            Title: "Default parameter values",
            Description: "Learn Default parameter values with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 1,
            Prerequisites: new[] { 30401 },
            Tags: new[] { "javascript", "functions", "defaults" },
            EstimatedMinutes: 4,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 402,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
