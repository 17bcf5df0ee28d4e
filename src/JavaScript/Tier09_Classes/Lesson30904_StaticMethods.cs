/*
 * Defines the static method challenge. BuildAttempt returns starter code holding only a comment, a
 * Node test script, instructions and hints. runTests requires clamp on the MathUtils class itself,
 * not on its instances, then checks values inside, below, above and on the edge of the range,
 * returning one FAIL: or PASS: string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;

public sealed class Lesson30904_StaticMethods : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30903 chains this lesson after the getters and setters lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30904,
        Title: "Static methods",
        Description: "Learn Static methods with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 2,
        Prerequisites: [30903],
        Tags: ["javascript", "classes", "static"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 904,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter code is only a comment, so the first check fails with MathUtils class missing.
        var solution = "// Use the lesson concept first, then refine.\n";
        // With lo = 0 and hi = 10, the inputs 5, -3, 99 and 0 must give 5, 0, 10 and 0. A method
        // defined without static lives on the prototype, so typeof MathUtils.clamp would be
        // undefined and the second check would fail.
        var tests = """
function runTests() {
    if (typeof MathUtils !== "function") return ["FAIL:MathUtils class missing"];
    if (typeof MathUtils.clamp !== "function") return ["FAIL:MathUtils.clamp must be a static method"];
    if (MathUtils.clamp(5, 0, 10) !== 5) return ["FAIL:in-range"];
    if (MathUtils.clamp(-3, 0, 10) !== 0) return ["FAIL:below low"];
    if (MathUtils.clamp(99, 0, 10) !== 10) return ["FAIL:above high"];
    if (MathUtils.clamp(0, 0, 10) !== 0) return ["FAIL:at low edge"];
    return ["PASS:MathUtils.clamp constrains correctly"];
}
""";
        // The examples in the instructions match three of the four test cases. The at-low-edge
        // case, clamp(0, 0, 10), is checked only by the tests.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: Static methods is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define a class `MathUtils` with a static method `clamp(value, lo, hi)` that returns `value` constrained to the range `[lo, hi]`.",
                "Call it as `MathUtils.clamp(...)` — no `new` involved.",
                "Examples: `MathUtils.clamp(5, 0, 10)` is `5`. `MathUtils.clamp(-3, 0, 10)` is `0`. `MathUtils.clamp(99, 0, 10)` is `10`."
            ],
            Hints: [
                "Start with the idea: Static methods. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
