/*
 * Sets up the merge challenge: BuildAttempt returns an empty merge stub, instruction and hint text
 * and a runTests script, and Metadata describes lesson 30706. The script checks the merged content
 * first, then that neither input changed and that a fresh object came back.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30706_AssignAndSpread : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function merge(base, overrides) {
    // Use the lesson concept first, then refine.
}
";

        // Spread order decides overlaps. With { ...base, ...overrides }, base's b of 2 is replaced
        // by 99, giving {"a":1,"b":99,"c":3}. Object.assign(base, overrides) produces the same
        // text but mutates base, so it fails at base.b !== 2. Object.assign({}, base, overrides)
        // passes.
        string tests = @"function runTests() {
    if (typeof merge !== ""function"") return [""FAIL:no function named merge""];
    const base = { a: 1, b: 2 };
    const over = { b: 99, c: 3 };
    const out = merge(base, over);
    if (JSON.stringify(out) !== '{""a"":1,""b"":99,""c"":3}') return [""FAIL:expected merged object""];
    if (base.b !== 2) return [""FAIL:base must not be mutated""];
    if (over.c !== 3) return [""FAIL:overrides must not be mutated""];
    if (out === base) return [""FAIL:must return a new object""];
    return [""PASS:merge produces a fresh shallow merge""];
}";

        // The merge is shallow, as the PASS text says: nested objects stay shared between the
        // inputs and the result, and no test inspects them.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Object.assign and spread (...) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `merge(base, overrides)` that returns a NEW object containing every property of `base`, with any overlapping properties overwritten by `overrides`.",
                "Use the spread form: `return { ...base, ...overrides };`.",
                "Neither input should be mutated.",
            },
            new[]
            {
                "Start with the idea: Object.assign and spread (...). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function merge(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30706,
        "Object.assign and spread (...)",
        "Learn Object.assign and spread (...) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        2,
        new[] { 30705 },
        new[] { "javascript", "objects", "merge" },
        5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        706,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
