
/*
 * Defines an Inheritance challenge with an Animal base class that stores name, and a Dog subclass
 * that passes name to super and adds breed and describe(). BuildAttempt supplies the learner text
 * and a Node test script. Metadata assigns the Inheritance category at difficulty 2 and lists id
 * 30908 as the prerequisite. The script returns a single "PASS:" or "FAIL:" string inside an
 * array.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier10_Inheritance;
/// <summary>
/// Sealed lesson; its content is defined by the two overrides.
/// </summary>
public sealed class Lesson31000_ExtendsAndSuper : LessonStrategyBase
{
    /// <summary>
    /// Calling new Dog("Rex", "Labrador") must leave name "Rex" and breed "Labrador", and
    /// describe() must return "Rex is a Labrador". Those fields could be set in a class with no
    /// inheritance at all. That is why the last check requires Object.getPrototypeOf(Dog.prototype)
    /// to be Animal.prototype, which a Dog class written without extends Animal does not satisfy.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: extends and super (in the constructor) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a base class `Animal` with a constructor that takes `name` and stores it on `this.name`.",
            "Define `Dog extends Animal` with a constructor that takes `name` and `breed`. Inside the Dog constructor, call `super(name)` first, then set `this.breed = breed`.",
            "Inside the `Dog` class body, add a `describe()` method that returns `\"<name> is a <breed>\"`.",
        ],
        Hints:
        [
            "Start with the idea: extends and super (in the constructor). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function Dog(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Animal !== "function") return ["FAIL:Animal class missing"];
            if (typeof Dog !== "function") return ["FAIL:Dog class missing"];
            const d = new Dog("Rex", "Labrador");
            if (d.name !== "Rex" || d.breed !== "Labrador") return ["FAIL:fields not set"];
            if (d.describe() !== "Rex is a Labrador") return ["FAIL:describe wrong"];
            // Verify Dog's prototype chain reaches Animal — that's what `extends` wires up,
            // and what super() relies on. Without `extends Animal`, this check fails.
            if (Object.getPrototypeOf(Dog.prototype) !== Animal.prototype) {
                return ["FAIL:Dog must extend Animal (its prototype chain should reach Animal.prototype)"];
            }
            return ["PASS:Dog extends Animal and super was called"];
        }
        """);

    /// <summary>
    /// LessonNumber 1000 maps to Id 31000; Category switches from Classes to Inheritance here.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31000,
        Title: "extends and super (in the constructor)",
        Description: "Learn extends and super (in the constructor) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Inheritance,
        Difficulty: 2,
        Prerequisites: [30908],
        Tags: ["javascript", "inheritance", "extends"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1000,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
