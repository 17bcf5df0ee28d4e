/*
 * Supplies one Node-graded JavaScript challenge on Map, listed after lesson 31401. The learner
 * writes `tally`, which counts words. The test script checks that the result is a real Map, then
 * checks its size, each count, and the empty-input case, and returns a single PASS or FAIL string.
 * A plain object with the right counts fails, because the `instanceof Map` check comes before any
 * count check.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31402_MapType : LessonStrategyBase
{
    /// <summary>
    /// Category Collections, difficulty 2, five minutes. It is chained after the nullish lesson
    /// through its prerequisite list.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31402,
        Title: "Map (the proper key/value collection)",
        Description: "Learn Map (the proper key/value collection) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new List<int> { 31401 },
        Tags: new List<string> { "javascript", "modern", "map" },
        EstimatedMinutes: 5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1402,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Worked check: `tally(["a","b","a","c","b","a"])` must have size 3 with a→3, b→2, c→1. Counts
    /// are read with `get` and compared strictly, so a count stored as the string "3" fails.
    /// `tally([])` only needs a Map of size 0.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Map (the proper key/value collection) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `tally(words)` that returns a `Map<string, number>` with each word's count.",
            "Use `new Map()` and `.get` / `.set` / `.has`.",
            "Example: `tally([\"a\", \"b\", \"a\"])` returns a Map of size 2 with `a => 2, b => 1`."
        ],
        Hints: [
        "Start with the idea: Map (the proper key/value collection). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function tally(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "function tally(words) {\n    // Use the lesson concept first, then refine.\n}\n",
        TestCode: @"function runTests() {
    if (typeof tally !== ""function"") return [""FAIL:tally missing""];
    const t = tally([""a"", ""b"", ""a"", ""c"", ""b"", ""a""]);
    if (!(t instanceof Map)) return [""FAIL:must return a Map""];
    if (t.size !== 3) return [""FAIL:size 3""];
    if (t.get(""a"") !== 3 || t.get(""b"") !== 2 || t.get(""c"") !== 1) return [""FAIL:counts wrong""];
    if (tally([]).size !== 0) return [""FAIL:empty""];
    return [""PASS:tally uses Map""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
