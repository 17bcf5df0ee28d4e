/*
 * Sets up the add-and-delete-properties challenge: BuildAttempt returns an empty setAndUnset stub,
 * instruction and hint text and a runTests script, and Metadata describes lesson 30702. The script
 * checks, in order, that the same object comes back, that the new key is set, that toRemove is
 * gone, and that an object without toRemove still gains its key.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30702_AddRemoveProps : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function setAndUnset(obj, key, value) {
    // Use the lesson concept first, then refine.
}
";

        // result !== o requires in-place mutation: returning a copy such as {...obj, [key]: value}
        // fails first with "FAIL:must return the same object". The in operator is false only when
        // the key is absent from o and its prototype chain. A test of o.toRemove === undefined
        // would also accept a key that is still present but set to undefined.
        string tests = @"function runTests() {
    if (typeof setAndUnset !== ""function"") return [""FAIL:no function named setAndUnset""];
    const o = { toRemove: 1 };
    const result = setAndUnset(o, ""name"", ""Ada"");
    if (result !== o) return [""FAIL:must return the same object""];
    if (o.name !== ""Ada"") return [""FAIL:property not set""];
    if (""toRemove"" in o) return [""FAIL:toRemove not deleted""];
    const empty = {};
    setAndUnset(empty, ""x"", 1);
    if (empty.x !== 1) return [""FAIL:add to empty""];
    return [""PASS:setAndUnset assigns and deletes""];
}";

        // The instruction says to delete only "if it exists". delete on an absent key returns true
        // without error, so the empty-object test needs no guard.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Adding and removing properties is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `setAndUnset(obj, key, value)` that sets `obj[key] = value`, then deletes a property `\"toRemove\"` from `obj` if it exists.",
                "Return `obj`.",
                "Examples: `setAndUnset({ toRemove: 1 }, \"name\", \"Ada\")` returns `{ name: \"Ada\" }` (toRemove is gone).",
            },
            new[]
            {
                "Start with the idea: Adding and removing properties. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function setAndUnset(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30702,
        "Adding and removing properties",
        "Learn Adding and removing properties with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        1,
        new[] { 30701 },
        new[] { "javascript", "objects", "mutation" },
        4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        702,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
