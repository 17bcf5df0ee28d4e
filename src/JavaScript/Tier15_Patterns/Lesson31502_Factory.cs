/*
 * Supplies one Node-graded JavaScript challenge on a factory function, listed after the observer
 * lesson 31501. The template already holds the destructured signature with a default role. The
 * learner adds a returned object literal that includes a derived `isAdmin` flag. The test script
 * builds two users, one with the default role and one admin, and returns a single PASS or FAIL
 * string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier15_Patterns;


public sealed class Lesson31502_Factory : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 2, category Patterns. The prerequisite keeps it after the observer lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31502,
        Title: "Factory function",
        Description: "Learn Factory function with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Patterns,
        Difficulty: 2,
        Prerequisites: new List<int> { 31501 },
        Tags: new List<string> { "javascript", "patterns", "factory" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1502,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Factory function is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `createUser({ name, role = \"member\" })` that returns a plain object `{ name, role, isAdmin: <bool> }` where `isAdmin` is `true` only when `role === \"admin\"`.",
            "No `new`, no class — just a function returning an object literal."
        ],
        Hints: [
        "Start with the idea: Factory function. In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function createUser(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "function createUser({ name, role = \"member\" }) {\n    // Use the lesson concept first, then refine.\n}\n",
        TestCode: @"function runTests() {
    if (typeof createUser !== ""function"") return [""FAIL:createUser missing""];
    const a = createUser({ name: ""Ada"" });
    if (a.name !== ""Ada"" || a.role !== ""member"" || a.isAdmin !== false) return [""FAIL:default role""];
    const b = createUser({ name: ""Linus"", role: ""admin"" });
    if (b.name !== ""Linus"" || b.role !== ""admin"" || b.isAdmin !== true) return [""FAIL:admin""];
    return [""PASS:createUser computes isAdmin""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
