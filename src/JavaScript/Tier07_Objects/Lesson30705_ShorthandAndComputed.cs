/*
 * Sets up the shorthand and computed-key challenge: BuildAttempt returns an empty tagged stub,
 * instruction and hint text and a runTests script, and Metadata describes lesson 30705. The script
 * calls tagged twice with different keys, so the third property's name must come from the key
 * argument and cannot be fixed.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30705_ShorthandAndComputed : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function tagged(name, age, key) {
    // Use the lesson concept first, then refine.
}
";

        // tagged("Ada", 36, "verified") must have a.verified === true. Writing { key: true }
        // instead creates a property literally named key and fails the first check. The strict ===
        // true also rejects other truthy values such as 1.
        string tests = @"function runTests() {
    if (typeof tagged !== ""function"") return [""FAIL:no function named tagged""];
    const a = tagged(""Ada"", 36, ""verified"");
    if (a.name !== ""Ada"" || a.age !== 36 || a.verified !== true) return [""FAIL:expected {name:'Ada', age:36, verified:true}""];
    const b = tagged(""Linus"", 21, ""owner"");
    if (!(b.name === ""Linus"" && b.age === 21 && b.owner === true)) return [""FAIL:owner case""];
    return [""PASS:tagged uses shorthand and a computed key""];
}";

        // The two dash-prefixed strings are separate array elements that read as sub-points of the
        // line before them.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Property shorthand and computed names is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `tagged(name, age, key)` that returns an object with three properties:",
                "- `name` and `age` set from the same-named parameters using **shorthand** (`{ name, age }`).",
                "- A third property whose KEY is whatever string `key` holds, set to the boolean value `true`. Use a **computed** property name with `[key]: true`.",
            },
            new[]
            {
                "Start with the idea: Property shorthand and computed names. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function tagged(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// 30705 appears in the class name, 705 is its last three digits and 30704 is in the one-entry
    /// array. The small values 2 and 4 differ from 30704's 2 and 5.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30705,
        "Property shorthand and computed names",
        "Learn Property shorthand and computed names with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        2,
        new[] { 30704 },
        new[] { "javascript", "objects", "syntax" },
        4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        705,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
