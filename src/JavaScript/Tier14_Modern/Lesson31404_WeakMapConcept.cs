/*
 * Supplies one Node-graded JavaScript challenge on WeakMap, listed after the Set lesson 31403. The
 * learner writes two functions, `attachMetadata` and `readMetadata`. They share no state of their
 * own; they share the WeakMap the test passes to both. The test script stores metadata under an
 * object key, reads it back, and then reads with an unseen key. It returns a single PASS or FAIL
 * string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31404_WeakMapConcept : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 3 is the highest in this tier so far, though the estimate stays at four minutes.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31404,
        Title: "WeakMap (object-keyed, gc-friendly)",
        Description: "Learn WeakMap (object-keyed, gc-friendly) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 3,
        Prerequisites: new List<int> { 31403 },
        Tags: new List<string> { "javascript", "modern", "weakmap" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1404,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Order matters in `runTests`: `attachMetadata` must run before `readMetadata` on the same
    /// `wm`. The read only checks `got.tag`, so the stored object need not be the same reference.
    /// `WeakMap.get` yields undefined for an absent key, so `readMetadata({}, wm)` must turn that
    /// into null to pass the strict `!== null` check. The template gives both signatures, while the
    /// hint skeleton names only `attachMetadata`.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: WeakMap (object-keyed, gc-friendly) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `attachMetadata(obj, meta, store)` that stores `meta` keyed by `obj` in the provided WeakMap `store`.",
            "Define `readMetadata(obj, store)` that returns the metadata for `obj`, or `null` if there is none.",
            "Note: WeakMap keys MUST be objects (not strings, numbers, etc.) and the entry is collectible when no other reference to the key remains."
        ],
        Hints: [
        "Start with the idea: WeakMap (object-keyed, gc-friendly). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function attachMetadata(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "function attachMetadata(obj, meta, store) {\n    // Use the lesson concept first, then refine.\n}\n\nfunction readMetadata(obj, store) {\n    // Use the lesson concept first, then refine.\n}\n",
        TestCode: @"function runTests() {
    if (typeof attachMetadata !== ""function"") return [""FAIL:attachMetadata missing""];
    if (typeof readMetadata !== ""function"") return [""FAIL:readMetadata missing""];
    const wm = new WeakMap();
    const o = {};
    attachMetadata(o, { tag: ""alpha"" }, wm);
    const got = readMetadata(o, wm);
    if (!got || got.tag !== ""alpha"") return [""FAIL:store/read failed""];
    if (readMetadata({}, wm) !== null) return [""FAIL:absent should return null""];
    return [""PASS:attach/read with WeakMap""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
