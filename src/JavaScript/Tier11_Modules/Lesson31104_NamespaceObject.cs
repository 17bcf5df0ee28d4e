
/*
 * Defines a challenge where the learner builds MathOps, a frozen object that groups add, subtract
 * and multiply in the role the instructions give to a module's named exports. BuildAttempt
 * supplies the learner text and a Node test script, and Metadata lists 31103 as the prerequisite.
 * The script returns one "PASS:" or "FAIL:" string in an array.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier11_Modules;
/// <summary>
/// Sealed lesson; its content is defined by the overrides below.
/// </summary>
public sealed class Lesson31104_NamespaceObject : LessonStrategyBase
{
    /// <summary>
    /// The first check rejects null explicitly because typeof null is "object" and would otherwise
    /// pass. Freezing is checked before any arithmetic. Then add(2, 3) must be 5, and subtract(10,
    /// 4) must be 6, so the order a - b matters, since 4 - 10 gives -6. Finally multiply(6, 7) must
    /// be 42.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Namespace object (the simulated module) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a constant `MathOps` that simulates a module: a frozen object with three methods — `add(a, b)`, `subtract(a, b)`, `multiply(a, b)`.",
            "In real code (`import { add } from './math.js'`) the import gives you these as named bindings. In a single file, a `Object.freeze({ add, subtract, multiply })` namespace plays the same role.",
            "After freezing, callers can't accidentally replace `MathOps.add` with something else.",
        ],
        Hints:
        [
            "Start with the idea: Namespace object (the simulated module). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof MathOps !== "object" || MathOps === null) return ["FAIL:MathOps must be an object"];
            if (!Object.isFrozen(MathOps)) return ["FAIL:MathOps must be frozen"];
            if (MathOps.add(2, 3) !== 5) return ["FAIL:add"];
            if (MathOps.subtract(10, 4) !== 6) return ["FAIL:subtract"];
            if (MathOps.multiply(6, 7) !== 42) return ["FAIL:multiply"];
            // Frozen means a write to MathOps.add is silently ignored (or throws in strict mode).
            // We don't try to assign — we just verify Object.isFrozen reports true, which is the
            // contract that prevents mutation.
            return ["PASS:MathOps namespace is frozen"];
        }
        """);

    /// <summary>
    /// Id 31104 with LessonNumber 1104, tagged javascript and modules, with an estimate of 5
    /// minutes.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31104,
        Title: "Namespace object (the simulated module)",
        Description: "Learn Namespace object (the simulated module) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Patterns,
        Difficulty: 2,
        Prerequisites: [31103],
        Tags: ["javascript", "modules"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1104,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
