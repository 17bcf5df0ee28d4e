
/*
 * Defines a challenge where a Circle subclass overrides the name() method it would otherwise
 * inherit from Shape. BuildAttempt returns the learner text and a Node test, and Metadata places
 * the lesson after 31000 by listing that id as its prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier10_Inheritance;
/// <summary>
/// Sealed lesson built only from the overrides below.
/// </summary>
public sealed class Lesson31001_MethodOverride : LessonStrategyBase
{
    /// <summary>
    /// The test calls name() on a Shape and on a Circle and expects "shape" and "circle", so both
    /// the base method and the override must exist. Two unrelated classes would pass those two
    /// calls. The prototype-chain check, which requires Object.getPrototypeOf(Circle.prototype) to
    /// equal Shape.prototype, must also hold before PASS is returned.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Method override is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `Shape` with a method `name()` returning the string `\"shape\"`.",
            "Define `Circle extends Shape` and override `name()` to return `\"circle\"`.",
            "Calling `new Circle().name()` must return `\"circle\"`; calling `new Shape().name()` returns `\"shape\"`.",
        ],
        Hints:
        [
            "Start with the idea: Method override. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function Shape(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Shape !== "function") return ["FAIL:Shape missing"];
            if (typeof Circle !== "function") return ["FAIL:Circle missing"];
            if (new Shape().name() !== "shape") return ["FAIL:Shape.name() wrong"];
            if (new Circle().name() !== "circle") return ["FAIL:Circle.name() should override"];
            if (Object.getPrototypeOf(Circle.prototype) !== Shape.prototype) {
                return ["FAIL:Circle must extend Shape (its prototype chain should reach Shape.prototype)"];
            }
            return ["PASS:Circle overrides Shape.name"];
        }
        """);

    /// <summary>
    /// Difficulty 2 with an estimate of 4 minutes; Id 31001 with LessonNumber 1001.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31001,
        Title: "Method override",
        Description: "Learn Method override with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Inheritance,
        Difficulty: 2,
        Prerequisites: [31000],
        Tags: ["javascript", "inheritance", "override"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1001,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
