/*
 * Supplies one Node-graded JavaScript challenge on nullish coalescing, listed after the
 * optional-chaining lesson 31400. The attempt asks for `defaultName` and tests it with a real
 * name, the empty string, null and undefined. The test script runs these checks in order and
 * returns a one-element array whose string starts with PASS or FAIL. The empty-string case
 * separates `??` from `||`.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31401_NullishCoalescing : LessonStrategyBase
{
    /// <summary>
    /// Shares category Nullability and difficulty 1 with lesson 31400. Its single prerequisite
    /// makes 31400 come first.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31401,
        Title: "Nullish coalescing (??)",
        Description: "Learn Nullish coalescing (??) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Nullability,
        Difficulty: 1,
        Prerequisites: new List<int> { 31400 },
        Tags: new List<string> { "javascript", "modern", "nullish" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1401,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The empty-string test is the deciding one. `"" || "unknown"` gives "unknown", so a `||`
    /// solution passes the "Ada" check and then fails with "empty must stay empty", while `"" ??
    /// "unknown"` keeps "". The null and undefined checks need the exact string "unknown".
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Nullish coalescing (??) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `defaultName(name)` that returns `name ?? \"unknown\"`.",
            "It must return the empty string `\"\"` when called with `\"\"` (empty IS a real value), but `\"unknown\"` for `null` or `undefined`.",
            "Don't use `||` — that would also kick in for `\"\"`, `0`, `false`, `NaN`."
        ],
        Hints: [
        "Start with the idea: Nullish coalescing (??). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function defaultName(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "function defaultName(name) {\n    // Use the lesson concept first, then refine.\n}\n",
        TestCode: @"function runTests() {
    if (typeof defaultName !== ""function"") return [""FAIL:defaultName missing""];
    if (defaultName(""Ada"") !== ""Ada"") return [""FAIL:provided name""];
    if (defaultName("""") !== """") return [""FAIL:empty must stay empty (not unknown)""];
    if (defaultName(null) !== ""unknown"") return [""FAIL:null""];
    if (defaultName(undefined) !== ""unknown"") return [""FAIL:undefined""];
    return [""PASS:defaultName uses ??""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
