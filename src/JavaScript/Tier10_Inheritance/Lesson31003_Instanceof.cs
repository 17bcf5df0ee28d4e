
/*
 * Defines an instanceof challenge with empty Vehicle and Car classes, where Car extends Vehicle,
 * and a whichIs(v) function that classifies a value as "car", "vehicle" or "other". BuildAttempt
 * supplies the learner text and a Node test, and Metadata lists 31002 as the prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier10_Inheritance;
/// <summary>
/// Sealed lesson; all content lives in the overrides.
/// </summary>
public sealed class Lesson31003_Instanceof : LessonStrategyBase
{
    /// <summary>
    /// A Car instance is also instanceof Vehicle, so whichIs must test Car first. With Vehicle
    /// tested first, whichIs(new Car()) returns "vehicle" and the "FAIL:car" branch fires. The
    /// plain object {} matches neither class and must produce "other". Only these three outcomes
    /// are checked; the test has no direct prototype-chain check.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: instanceof is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `Vehicle` with no body. Define `Car extends Vehicle` with no body.",
            "Define `whichIs(v)` that returns `\"car\"` when `v instanceof Car`, `\"vehicle\"` when `v instanceof Vehicle` (but not Car), and `\"other\"` otherwise.",
            "Order the checks so `Car` is examined before the more general `Vehicle`.",
        ],
        Hints:
        [
            "Start with the idea: instanceof. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function Vehicle(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Vehicle !== "function") return ["FAIL:Vehicle missing"];
            if (typeof Car !== "function") return ["FAIL:Car missing"];
            if (typeof whichIs !== "function") return ["FAIL:whichIs missing"];
            if (whichIs(new Car()) !== "car") return ["FAIL:car"];
            if (whichIs(new Vehicle()) !== "vehicle") return ["FAIL:vehicle"];
            if (whichIs({}) !== "other") return ["FAIL:other"];
            return ["PASS:whichIs branches on instanceof"];
        }
        """);

    /// <summary>
    /// Difficulty 1 with an estimate of 4 minutes; Id 31003 with LessonNumber 1003.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31003,
        Title: "instanceof",
        Description: "Learn instanceof with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Inheritance,
        Difficulty: 1,
        Prerequisites: [31002],
        Tags: ["javascript", "inheritance", "instanceof"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1003,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
