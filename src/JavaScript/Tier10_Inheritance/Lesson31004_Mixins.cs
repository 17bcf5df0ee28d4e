
/*
 * Defines a mixin challenge: a plain swimMixin object whose swim() method is copied onto
 * Duck.prototype with Object.assign. BuildAttempt gives the learner text and a Node test, and
 * Metadata marks the lesson difficulty 3 with 31003 as its prerequisite.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier10_Inheritance;
/// <summary>
/// Sealed lesson whose content is in the two overrides.
/// </summary>
public sealed class Lesson31004_Mixins : LessonStrategyBase
{
    /// <summary>
    /// The test first requires Duck to be a function and swimMixin to be an object with a swim
    /// function, then checks a fresh Duck instance. Object.assign copies swimMixin's own enumerable
    /// properties onto Duck.prototype, not onto instances. Every Duck therefore finds swim through
    /// its prototype, including Ducks created before the assign call. swim() must return
    /// "swimming".
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Mixins (Object.assign on the prototype) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a plain object `swimMixin` with a method `swim()` returning `\"swimming\"`.",
            "Define a class `Duck` with no special body. Mix `swimMixin` into the prototype with `Object.assign(Duck.prototype, swimMixin)`.",
            "After mixing, `new Duck().swim()` must return `\"swimming\"`.",
        ],
        Hints:
        [
            "Start with the idea: Mixins (Object.assign on the prototype). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Duck !== "function") return ["FAIL:Duck class missing"];
            if (typeof swimMixin !== "object" || typeof swimMixin.swim !== "function") return ["FAIL:swimMixin missing"];
            const d = new Duck();
            if (typeof d.swim !== "function") return ["FAIL:Duck instances should have swim() after mixing"];
            if (d.swim() !== "swimming") return ["FAIL:swim() should return 'swimming'"];
            return ["PASS:swimMixin is applied to Duck.prototype"];
        }
        """);

    /// <summary>
    /// Estimated at 6 minutes; Id 31004 with LessonNumber 1004, tagged mixin.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 31004,
        Title: "Mixins (Object.assign on the prototype)",
        Description: "Learn Mixins (Object.assign on the prototype) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Inheritance,
        Difficulty: 3,
        Prerequisites: [31003],
        Tags: ["javascript", "inheritance", "mixin"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1004,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
