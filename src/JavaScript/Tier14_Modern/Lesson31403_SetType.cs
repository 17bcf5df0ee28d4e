/*
 * Supplies one Node-graded JavaScript challenge on Set, listed after the Map lesson 31402. The
 * learner writes `unique`, which removes duplicates. The test script compares the result with
 * `JSON.stringify`, which checks both the values and their order. It returns a single PASS or FAIL
 * string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31403_SetType : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 1, one step below the Map lesson before it, and in the same Collections category.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31403,
        Title: "Set (unique values)",
        Description: "Learn Set (unique values) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: new List<int> { 31402 },
        Tags: new List<string> { "javascript", "modern", "set" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1403,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Because the comparison is on JSON text, order matters: `unique([1,2,2,3,1])` must give
    /// exactly "[1,2,3]", keeping the order of first occurrence that spreading a Set yields. The
    /// string case expects '["a","b"]', written with doubled quotes inside the verbatim C# string.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Set (unique values) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `unique(items)` that returns an array of `items` with duplicates removed, preserving order of first occurrence.",
            "Idiomatic JS: `[...new Set(items)]`."
        ],
        Hints: [
        "Start with the idea: Set (unique values). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function unique(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "function unique(items) {\n    // Use the lesson concept first, then refine.\n}\n",
        TestCode: @"function runTests() {
    if (typeof unique !== ""function"") return [""FAIL:unique missing""];
    if (JSON.stringify(unique([1, 2, 2, 3, 1])) !== ""[1,2,3]"") return [""FAIL:dedupe wrong""];
    if (JSON.stringify(unique([])) !== ""[]"") return [""FAIL:empty""];
    if (JSON.stringify(unique([""a"", ""b"", ""a""])) !== '[""a"",""b""]') return [""FAIL:strings""];
    return [""PASS:unique deduplicates with Set""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
