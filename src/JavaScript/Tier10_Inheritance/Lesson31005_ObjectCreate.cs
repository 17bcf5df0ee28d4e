
/*
 * Defines an Object.create challenge: a prototype object animalProto with speak(), and a factory
 * makeAnimal(name) that creates an object inheriting from it and sets its own name. BuildAttempt
 * supplies the learner text and a Node test, and Metadata places the lesson after 31004 at
 * difficulty 3.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier10_Inheritance;
/// <summary>
/// Sealed lesson; content comes only from the overrides.
/// </summary>
public sealed class Lesson31005_ObjectCreate : LessonStrategyBase
{
    /// <summary>
    /// makeAnimal("Rex") must yield name "Rex", and speak() must return "generic noise". Copying
    /// speak onto each new object would pass those two checks, so the final check requires
    /// Object.getPrototypeOf(a) to be exactly animalProto, which is what Object.create(animalProto)
    /// produces. Because the checks run in this order, a missing name is reported before a
    /// prototype problem.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Object.create is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a plain object `animalProto` with a method `speak()` that returns `\"generic noise\"`.",
            "Define `makeAnimal(name)` that returns a NEW object whose prototype is `animalProto` and which has its own `name` property.",
            "Use `Object.create(animalProto)`, then assign `name` to the new object before returning it.",
            "After construction, `obj.speak()` works (inherited) and `obj.name` returns the supplied name.",
        ],
        Hints:
        [
            "Start with the idea: Object.create. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function makeAnimal(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof animalProto !== "object" || typeof animalProto.speak !== "function") return ["FAIL:animalProto missing"];
            if (typeof makeAnimal !== "function") return ["FAIL:makeAnimal missing"];
            const a = makeAnimal("Rex");
            if (a.name !== "Rex") return ["FAIL:name not set"];
            if (a.speak() !== "generic noise") return ["FAIL:speak() not inherited"];
            if (Object.getPrototypeOf(a) !== animalProto) return ["FAIL:prototype must be animalProto"];
            return ["PASS:Object.create wires the prototype correctly"];
        }
        """);

    /// <summary>
    /// Tagged prototype; Id 31005 with LessonNumber 1005.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31005,
        Title: "Object.create",
        Description: "Learn Object.create with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Inheritance,
        Difficulty: 3,
        Prerequisites: [31004],
        Tags: ["javascript", "inheritance", "prototype"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1005,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
