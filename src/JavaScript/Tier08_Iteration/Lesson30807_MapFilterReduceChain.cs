/*
 * Sets up the filter-map-reduce chain challenge: BuildAttempt returns an empty sumOfSquaresOfEvens
 * stub, instruction and hint text and a runTests script, and Metadata describes lesson 30807. The
 * script expects a number and compares it strictly.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30807_MapFilterReduceChain : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function sumOfSquaresOfEvens(numbers) {
    // Use the lesson concept first, then refine.
}
";

        // Trace for [1, 2, 3, 4]: filter keeps 2 and 4, map gives 4 and 16, and reduce sums them
        // to 20. The no-evens and empty cases need 0, so reduce must start from 0. Without an
        // initial value, reduce on the empty array left after filtering throws a TypeError.
        string tests = @"function runTests() {
    if (typeof sumOfSquaresOfEvens !== ""function"") return [""FAIL:no function named sumOfSquaresOfEvens""];
    if (sumOfSquaresOfEvens([1, 2, 3, 4]) !== 20) return [""FAIL:[1,2,3,4] expected 20""];
    if (sumOfSquaresOfEvens([2, 4, 6]) !== 4 + 16 + 36) return [""FAIL:[2,4,6] expected 56""];
    if (sumOfSquaresOfEvens([1, 3, 5]) !== 0) return [""FAIL:no evens => 0""];
    if (sumOfSquaresOfEvens([]) !== 0) return [""FAIL:empty => 0""];
    return [""PASS:filter + map + reduce chained""];
}";

        // The three numbered steps are separate array elements in filter, map, reduce order.
        // Mapping first and then testing the squares for evenness gives the same result for
        // integers.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Chaining map + filter + reduce is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `sumOfSquaresOfEvens(numbers)`:",
                "1. Filter to even numbers.",
                "2. Map each to its square.",
                "3. Reduce to the sum.",
                "Examples: `sumOfSquaresOfEvens([1, 2, 3, 4])` is `4 + 16 = 20`.",
            },
            new[]
            {
                "Start with the idea: Chaining map + filter + reduce. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function sumOfSquaresOfEvens(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// The two small values are 2 and 5, and the one-entry array holds 30806, the flatMap lesson's
    /// number.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30807,
        "Chaining map + filter + reduce",
        "Learn Chaining map + filter + reduce with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Linq,
        2,
        new[] { 30806 },
        new[] { "javascript", "arrays", "chain" },
        5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        807,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
