/*
 * Defines a graded challenge on using a Symbol as an object key that cannot clash with a string
 * key of the same name. The attempt bundles instructions, hints, a comment-only starter and a Node
 * test script.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier11_Modules;

public sealed class Lesson31102_SymbolKeys : LessonStrategyBase
{
    /// <summary>
    /// The single-id array names 31101, the iterator lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        31102,
        "Symbol as a unique object key",
        "Learn Symbol as a unique object key with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Patterns,
        2,
        new[] { 31101 },
        new[] { "javascript", "symbol" },
        4,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1102,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The last instruction asks for a decoy string property, but the test script builds its
        // own `{ secretKey: "decoy" }` object, so grading does not depend on the learner adding
        // one.
        var instructions = new[] {"Concept first: Symbol as a unique object key is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define a `Symbol` named `secretKey` at module top level.","Define `tagSecret(obj, value)` that sets `obj[secretKey] = value` and returns `obj`.","Define `readSecret(obj)` that returns `obj[secretKey]`.","Add a STRING property `secretKey: \"decoy\"` somewhere on a test object — the symbol-keyed value must not collide with the string-keyed one."};
        var hints = new[] {"Start with the idea: Symbol as a unique object key. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function tagSecret(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."};
        var prefix = "// Use the lesson concept first, then refine.\n";
        // `typeof secretKey` must be "symbol", so a plain string constant fails at the first
        // check. After `tagSecret(o, "real")`, `readSecret(o)` must return "real" while
        // `o.secretKey` still reads "decoy". Writing through the string key would overwrite the
        // decoy and fail the last check.
        var testCode = "function runTests() {\n    if (typeof secretKey !== \"symbol\") return [\"FAIL:secretKey must be a Symbol\"];\n    if (typeof tagSecret !== \"function\") return [\"FAIL:tagSecret missing\"];\n    if (typeof readSecret !== \"function\") return [\"FAIL:readSecret missing\"];\n    const o = { secretKey: \"decoy\" };\n    tagSecret(o, \"real\");\n    if (readSecret(o) !== \"real\") return [\"FAIL:readSecret should return symbol-keyed value\"];\n    if (o.secretKey !== \"decoy\") return [\"FAIL:string-keyed property must remain\"];\n    return [\"PASS:Symbol-keyed property is independent of string keys\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
