
/*
 * Defines a graded JavaScript challenge where the learner declares a class with only a method,
 * plus a factory that returns a new instance of it. BuildAttempt supplies the instructions, hints,
 * a one-comment starter text and a Node test script. Metadata places the lesson in the Classes
 * category and the lesson sequence. The test script runs its checks in order and returns a
 * one-element array holding either the first "FAIL:" message it hits or the final "PASS:" message.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;
/// <summary>
/// Sealed lesson whose content comes entirely from the two overrides below.
/// </summary>
public sealed class Lesson30900_ClassDeclaration : LessonStrategyBase
{
    /// <summary>
    /// The test calls makeOne() and requires Object.getPrototypeOf of the result to be exactly
    /// Point.prototype, so a plain object literal with a greet method fails even though greet()
    /// would return "Hello from a Point". The typeof checks run first because typeof on an
    /// undeclared name yields "undefined" rather than throwing, so a missing class produces a FAIL
    /// message instead of a ReferenceError.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Class declaration and instances is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a class `Point` with no constructor — just a `greet()` method that returns the string `\"Hello from a Point\"`.",
            "Then export a top-level helper `function makeOne()` that returns `new Point()`.",
            "Constructors come in the next lesson; this lesson is just about the class declaration shape.",
        ],
        Hints:
        [
            "Start with the idea: Class declaration and instances. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Point !== "function") return ["FAIL:Point class must be defined"];
            if (typeof makeOne !== "function") return ["FAIL:makeOne must be defined"];
            const p = makeOne();
            if (p === null || typeof p !== "object") return ["FAIL:makeOne must return an object"];
            if (Object.getPrototypeOf(p) !== Point.prototype) return ["FAIL:makeOne must return a fresh Point instance (created with new Point())"];
            if (typeof p.greet !== "function") return ["FAIL:Point must have a greet method"];
            if (p.greet() !== "Hello from a Point") return ["FAIL:greet must return 'Hello from a Point'"];
            return ["PASS:Point class and makeOne factory work"];
        }
        """);

    /// <summary>
    /// Id 30900 is 30000 plus LessonNumber 900, a relation every lesson here keeps; Prerequisites
    /// lists id 30808.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30900,
        Title: "Class declaration and instances",
        Description: "Learn Class declaration and instances with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 1,
        Prerequisites: [30808],
        Tags: ["javascript", "classes", "oop"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 900,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
