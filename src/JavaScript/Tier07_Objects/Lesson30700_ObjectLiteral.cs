/*
 * Builds one JavaScript challenge: BuildAttempt returns the starter makePoint stub, the
 * instruction and hint text and a runTests script, and Metadata describes the lesson with
 * positional values. runTests stops at the first failed check and returns a one-element array
 * holding a "FAIL:" or "PASS:" message.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30700_ObjectLiteral : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub's body is empty, so as shipped it returns undefined and runTests stops at
        // "FAIL:must return an object".
        string b = @"function makePoint(x, y) {
    // Use the lesson concept first, then refine.
}
";

        // Doubled quotes in this verbatim string become single JavaScript quotes. The 0, 0 call
        // catches code that replaces falsy inputs: for example, x || 1 would make z.x equal 1 and
        // fail "zero point".
        string tests = @"function runTests() {
    if (typeof makePoint !== ""function"") return [""FAIL:no function named makePoint""];
    const p = makePoint(3, 4);
    if (p === null || typeof p !== ""object"") return [""FAIL:must return an object""];
    if (p.x !== 3 || p.y !== 4) return [""FAIL:expected {x:3, y:4}""];
    const z = makePoint(0, 0);
    if (z.x !== 0 || z.y !== 0) return [""FAIL:zero point""];
    return [""PASS:makePoint returns the right object""];
}";

        return new BuiltAttempt(
            new[]
            {
                "Concept first: Object literals is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `makePoint(x, y)` that returns an object with `x` and `y` properties.",
                "Use the object literal syntax: `return { x: x, y: y };`.",
                "Examples: `makePoint(3, 4)` returns `{ x: 3, y: 4 }`.",
            },
            new[]
            {
                "Start with the idea: Object literals. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function makePoint(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// 30700 matches the class name, and the later 700 is its last three digits; the one-entry
    /// array holds 30608.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30700,
        "Object literals",
        "Learn Object literals with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        1,
        new[] { 30608 },
        new[] { "javascript", "objects" },
        4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        700,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
