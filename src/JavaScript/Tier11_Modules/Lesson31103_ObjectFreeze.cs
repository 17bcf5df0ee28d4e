
/*
 * Defines an Object.freeze challenge in the Patterns category. freezeConfig(config) freezes its
 * argument and returns it, and isFrozen(o) reports what Object.isFrozen says. BuildAttempt
 * supplies the learner text and a Node test, and Metadata lists id 31102 as the prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier11_Modules;
/// <summary>
/// Sealed lesson defined by the two overrides.
/// </summary>
public sealed class Lesson31103_ObjectFreeze : LessonStrategyBase
{
    /// <summary>
    /// The test passes { name: "Ada" } and fails if the returned value is not that same reference,
    /// so returning a frozen copy is rejected even though the copy is frozen. It then confirms c
    /// itself is frozen using the built-in Object.isFrozen before testing the learner's isFrozen.
    /// Finally it requires isFrozen({}) to be false, so an isFrozen that always returns true fails.
    /// The shallowness described in the instructions is not tested.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Object.freeze is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `freezeConfig(config)` that calls `Object.freeze(config)` and returns the same object.",
            "Then define `isFrozen(o)` that returns `Object.isFrozen(o)`.",
            "After freezing, the object is locked: adding new properties or changing existing ones is silently ignored.",
            "Note: `Object.freeze` is SHALLOW — nested objects can still be mutated unless you freeze them too.",
        ],
        Hints:
        [
            "Start with the idea: Object.freeze. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function freezeConfig(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof freezeConfig !== "function") return ["FAIL:freezeConfig missing"];
            if (typeof isFrozen !== "function") return ["FAIL:isFrozen missing"];
            const c = { name: "Ada" };
            const returned = freezeConfig(c);
            if (returned !== c) return ["FAIL:freezeConfig should return the same object reference"];
            if (!Object.isFrozen(c)) return ["FAIL:freezeConfig should freeze the object"];
            if (!isFrozen(c)) return ["FAIL:isFrozen(c) should report true after freezeConfig"];
            if (isFrozen({})) return ["FAIL:isFrozen({}) should be false for a fresh object"];
            return ["PASS:freezeConfig + isFrozen work"];
        }
        """);

    /// <summary>
    /// Category Patterns at difficulty 2; Id 31103 with LessonNumber 1103.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31103,
        Title: "Object.freeze",
        Description: "Learn Object.freeze with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Patterns,
        Difficulty: 2,
        Prerequisites: [31102],
        Tags: ["javascript", "immutability"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1103,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
