/*
 * Supplies one Node-graded JavaScript challenge on the singleton pattern, listed after the
 * strategy lesson 31503. The learner writes `getConfig`, which creates one config object on the
 * first call and returns that same object afterwards. The test script checks identity, then the
 * version field, then that a change made through one reference shows through the other. It returns
 * a single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier15_Patterns;


public sealed class Lesson31504_Singleton : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 2, four minutes. It is the last lesson in this prerequisite chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31504,
        Title: "Singleton",
        Description: "Learn Singleton with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Patterns,
        Difficulty: 2,
        Prerequisites: new List<int> { 31503 },
        Tags: new List<string> { "javascript", "patterns", "singleton" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1504,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Order matters: `a` and `b` are taken before `a.debug` is set to true, so only a shared
    /// reference makes `b.debug` true. A `getConfig` that returns a fresh `{ debug: false, version:
    /// 1 }` on each call passes the version check but fails the earlier `a !== b` check. The test
    /// leaves debug set to true on the cached object.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Singleton is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `getConfig()` that returns the SAME object every time it's called (a singleton).",
            "The first call creates the object `{ debug: false, version: 1 }`; subsequent calls return the cached one.",
            "Mutating the returned object (e.g. setting `cfg.debug = true`) is visible to the next caller because they share the reference."
        ],
        Hints: [
        "Start with the idea: Singleton. In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function getConfig(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode: @"function runTests() {
    if (typeof getConfig !== ""function"") return [""FAIL:getConfig missing""];
    const a = getConfig();
    const b = getConfig();
    if (a !== b) return [""FAIL:must return the same instance""];
    if (a.version !== 1) return [""FAIL:version should be 1""];
    a.debug = true;
    if (b.debug !== true) return [""FAIL:mutation should be visible to other holders""];
    return [""PASS:getConfig is a singleton""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
