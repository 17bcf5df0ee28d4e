/*
 * Sets up the some-and-every challenge: BuildAttempt returns two empty stubs, anyNegative and
 * allPositive, together with instruction and hint text and a runTests script, and Metadata
 * describes lesson 30805. Both functions must be defined before any value check runs. The script
 * then tests mixed, all-positive, zero-containing and empty arrays.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30805_SomeAndEvery : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // One starter string holds both functions, while the hint's syntax skeleton names only
        // anyNegative.
        string b = @"function anyNegative(numbers) {
    // Use the lesson concept first, then refine.
}

function allPositive(numbers) {
    // Use the lesson concept first, then refine.
}
";

        // Results are compared with !== true or !== false, so a truthy element or a count fails.
        // For example, numbers.find(n => n < 0) returns -1 for [1, -1, 2]. [1, 0, 3] must make
        // allPositive false because 0 is not > 0, so a >= 0 test fails there. [] gives some false
        // and every true.
        string tests = @"function runTests() {
    if (typeof anyNegative !== ""function"") return [""FAIL:no function named anyNegative""];
    if (typeof allPositive !== ""function"") return [""FAIL:no function named allPositive""];
    if (anyNegative([1, -1, 2]) !== true) return [""FAIL:has negative""];
    if (anyNegative([1, 2, 3]) !== false) return [""FAIL:no negative""];
    if (allPositive([1, 2, 3]) !== true) return [""FAIL:all positive""];
    if (allPositive([1, 0, 3]) !== false) return [""FAIL:zero is not positive""];
    if (anyNegative([]) !== false) return [""FAIL:empty some => false""];
    if (allPositive([]) !== true) return [""FAIL:empty every => true""];
    return [""PASS:some and every behave correctly""];
}";

        return new BuiltAttempt(
            new[]
            {
                "Concept first: some and every is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `anyNegative(numbers)` that returns `true` when ANY element is negative. Use `some`.",
                "Define `allPositive(numbers)` that returns `true` when EVERY element is `> 0`. Use `every`.",
                "Note: `[].every(...)` is `true` (vacuously), `[].some(...)` is `false`.",
            },
            new[]
            {
                "Start with the idea: some and every. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function anyNegative(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// The category is Linq and 30804 sits in the one-entry array; 805 is the last three digits of
    /// 30805.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30805,
        "some and every",
        "Learn some and every with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Linq,
        1,
        new[] { 30804 },
        new[] { "javascript", "arrays", "bool" },
        4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        805,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
