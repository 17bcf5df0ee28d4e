/*
 * Supplies one Node-graded JavaScript challenge on optional chaining. The metadata places the
 * lesson after lesson 31309. The attempt carries instructions, hints, a starter template and a
 * test script. The script checks `cityOf` on a full address chain, on missing links, and on null
 * and undefined users, and returns a single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31400_OptionalChaining : LessonStrategyBase
{
    /// <summary>
    /// Built once per instance by the property initializer. C# accepts the unnamed arguments after
    /// the named ones only because each named argument sits in its own position, so reordering the
    /// named ones would break the call.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31400,
        Title: "Optional chaining (?.)",
        Description: "Learn Optional chaining (?.) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Nullability,
        Difficulty: 1,
        Prerequisites: new List<int> { 31309 },
        Tags: new List<string> { "javascript", "modern", "optional-chaining" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1400,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The `runTests` checks stop at the first failure and compare with strict `!==`. A `cityOf`
    /// that returns null for a missing link fails, because `cityOf({})` must be exactly undefined.
    /// In the hints, `\\n` becomes a literal backslash-n in the text, while the template's `\n` is
    /// a real newline.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Optional chaining (?.) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `cityOf(user)` that returns `user?.address?.city` — falling through to `undefined` at any missing link.",
            "Compare with the Tier 7 lesson where you wrote explicit `&&` guards. Optional chaining replaces the entire chain."
        ],
        Hints: [
        "Start with the idea: Optional chaining (?.). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function cityOf(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "function cityOf(user) {\n    // Use the lesson concept first, then refine.\n}\n",
        TestCode: @"function runTests() {
    if (typeof cityOf !== ""function"") return [""FAIL:cityOf missing""];
    if (cityOf({ address: { city: ""Paris"" } }) !== ""Paris"") return [""FAIL:nested""];
    if (cityOf({}) !== undefined) return [""FAIL:no address""];
    if (cityOf({ address: {} }) !== undefined) return [""FAIL:address but no city""];
    if (cityOf(null) !== undefined) return [""FAIL:null user""];
    if (cityOf(undefined) !== undefined) return [""FAIL:undefined user""];
    return [""PASS:cityOf uses optional chaining""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
