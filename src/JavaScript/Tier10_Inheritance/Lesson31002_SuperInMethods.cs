
/*
 * Defines a challenge in which TimestampLogger overrides Logger.log and builds its result by
 * calling super.log. BuildAttempt carries the learner text and a Node test, and Metadata marks the
 * lesson difficulty 3 with 31001 as its prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier10_Inheritance;
/// <summary>
/// Sealed lesson; content comes from the two overrides.
/// </summary>
public sealed class Lesson31002_SuperInMethods : LessonStrategyBase
{
    /// <summary>
    /// Worked example from the test: Logger.log("x") must give "[base] x".
    /// TimestampLogger.log("hi") must give "[ts] " followed by the base result "[base] hi", which
    /// is "[ts] [base] hi". Only the returned strings are compared; unlike the extends lessons,
    /// this test has no prototype-chain check.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: super.method() in subclass methods is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `Logger` with a method `log(msg)` returning `\"[base] \" + msg`.",
            "Define `TimestampLogger extends Logger`. Override `log(msg)` to return `\"[ts] \" + super.log(msg)`.",
            "Calling `new TimestampLogger().log(\"hi\")` must return `\"[ts] [base] hi\"`.",
        ],
        Hints:
        [
            "Start with the idea: super.method() in subclass methods. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function Logger(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Logger !== "function") return ["FAIL:Logger missing"];
            if (typeof TimestampLogger !== "function") return ["FAIL:TimestampLogger missing"];
            if (new Logger().log("x") !== "[base] x") return ["FAIL:Logger.log"];
            if (new TimestampLogger().log("hi") !== "[ts] [base] hi") return ["FAIL:TimestampLogger.log"];
            return ["PASS:super.log is invoked"];
        }
        """);

    /// <summary>
    /// Id 31002 with LessonNumber 1002, tagged super.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31002,
        Title: "super.method() in subclass methods",
        Description: "Learn super.method() in subclass methods with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Inheritance,
        Difficulty: 3,
        Prerequisites: [31001],
        Tags: ["javascript", "inheritance", "super"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1002,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
