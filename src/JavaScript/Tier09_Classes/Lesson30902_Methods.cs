
/*
 * Defines a challenge for a stateful Counter class whose next(), peek() and reset() methods share
 * one count. BuildAttempt returns the instructions, hints, starter comment and a Node test that
 * walks a single instance through a fixed sequence of calls. Metadata chains the lesson after
 * Constructors (Id 30901).
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;
/// <summary>
/// Sealed lesson; behavior comes only from the overrides below.
/// </summary>
public sealed class Lesson30902_Methods : LessonStrategyBase
{
    /// <summary>
    /// The order of calls in the test is the specification. On a fresh Counter, peek() gives 0 and
    /// next() gives 0 then 1, so next returns the count before incrementing. peek() then gives 2
    /// without changing the count, and after reset() peek() gives 0 again. A next() that increments
    /// before returning would give 1 on its first call and stop at the "first next" check.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Methods is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a `Counter` class with `start = 0` initialized in the constructor. Methods:",
            "- `next()` returns the current count and increments by 1.",
            "- `peek()` returns the current count WITHOUT incrementing.",
            "- `reset()` sets the count back to 0.",
        ],
        Hints:
        [
            "Start with the idea: Methods. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode:
        """
        function runTests() {
            if (typeof Counter !== "function") return ["FAIL:Counter class missing"];
            const c = new Counter();
            if (c.peek() !== 0) return ["FAIL:initial peek should be 0"];
            if (c.next() !== 0) return ["FAIL:first next should return 0"];
            if (c.next() !== 1) return ["FAIL:second next should return 1"];
            if (c.peek() !== 2) return ["FAIL:peek after two nexts should be 2"];
            c.reset();
            if (c.peek() !== 0) return ["FAIL:reset should bring count back to 0"];
            return ["PASS:Counter methods work"];
        }
        """);

    /// <summary>
    /// Prerequisites holds 30901, and LessonNumber 902 corresponds to Id 30902.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30902,
        Title: "Methods",
        Description: "Learn Methods with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 1,
        Prerequisites: [30901],
        Tags: ["javascript", "classes", "methods"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 902,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);
}
