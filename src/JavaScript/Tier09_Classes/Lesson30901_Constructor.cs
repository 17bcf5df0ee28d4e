
/*
 * Defines a challenge in which the learner writes a Rectangle class whose constructor stores width
 * and height and whose area() multiplies them. BuildAttempt bundles the learner text with a Node
 * test script, and Metadata lists the class-declaration lesson (Id 30900) as its prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;
/// <summary>
/// Sealed lesson; all of its content lives in the two overrides.
/// </summary>
public sealed class Lesson30901_Constructor : LessonStrategyBase
{
    /// <summary>
    /// The stored fields are checked before area() is called, so an area() that returns the right
    /// product without setting this.width and this.height still fails. Two sizes are tried: 3 by 4
    /// must give 12, and 5 by 5 must give 25, which rules out an area() that always returns 12.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Constructors is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a class `Rectangle` with a constructor that accepts `width` and `height` and stores them as `this.width` and `this.height`.",
            "Add an `area()` method that returns `this.width * this.height`.",
        ],
        Hints:
        [
            "Start with the idea: Constructors. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Rectangle !== "function") return ["FAIL:Rectangle class missing"];
            const r = new Rectangle(3, 4);
            if (r.width !== 3 || r.height !== 4) return ["FAIL:constructor must set width and height"];
            if (r.area() !== 12) return ["FAIL:area() expected 12"];
            if (new Rectangle(5, 5).area() !== 25) return ["FAIL:5x5 area"];
            return ["PASS:Rectangle constructor + area work"];
        }
        """);

    /// <summary>
    /// Difficulty 1 with an estimate of 4 minutes; LessonNumber 901 corresponds to Id 30901.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30901,
        Title: "Constructors",
        Description: "Learn Constructors with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 1,
        Prerequisites: [30900],
        Tags: ["javascript", "classes", "constructor"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 901,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
