/*
 * Builds a fixed challenge contrasting a pure function with one that changes shared state, and its
 * metadata follows lesson 30405. The starter declares a module-level counter next to two stubs.
 * The runTests script reads that same binding before and after each call. BuildAttempt wraps the
 * hints, starter, script and an empty dictionary in a BuiltAttempt. The checks depend on order:
 * the pure calls run first and must leave counter unchanged, then the side-effect calls must move
 * it.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: pure vs side-effecting.
    /// </summary>
    public sealed class Lesson30406_PureVsSideEffect : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The hints split the two jobs. pureIncrement returns n + by and leaves counter alone,
            // while sideEffectIncrement adds to counter and needs no return value.
            var hints = new[]
            {
                "Concept first: Pure functions vs side effects is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "We have a tiny module with one shared variable that other code can see: `let counter = 0;`. The grader has already declared it for you.",
                "Define `pureIncrement(n, by)` that takes two numbers and **returns** `n + by`. Don't touch `counter`. Same input, same output, every time — that's a *pure* function.",
                "Define `sideEffectIncrement(by)` that adds `by` to the shared `counter` (no return needed). Calling it changes module state — that's a *side effect*.",
                "Takeaway: pure functions are easier to reason about because you can substitute the call with its return value. Side-effect functions can be useful but couple the function to outside state.",
            };
            // The skeleton names only pureIncrement and keeps the doubled-backslash \n used in
            // every lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Pure functions vs side effects. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function pureIncrement(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // counter starts at 0 as a let in the same script as both stubs, so both functions can
            // read and reassign it.
            var starter = @"let counter = 0;

function pureIncrement(n, by) {
    // Use the lesson concept first, then refine.
}

function sideEffectIncrement(by) {
    // Use the lesson concept first, then refine.
}
";
            // before saves counter, so every check is relative to it. With before = 0, the two
            // pure calls must leave counter at 0. sideEffectIncrement(5) must then make it 5 and
            // sideEffectIncrement(2) must make it 7, which fails if the function sets counter to
            // by instead of adding. typeof counter must be "number", so the binding has to be in
            // scope where runTests runs.
            var test = @"function runTests() {
    if (typeof pureIncrement !== ""function"") return [""FAIL:no function named pureIncrement""];
    if (typeof sideEffectIncrement !== ""function"") return [""FAIL:no function named sideEffectIncrement""];
    if (typeof counter !== ""number"") return [""FAIL:counter must be a module-level let""];

    const before = counter;
    if (pureIncrement(10, 3) !== 13) return [""FAIL:pureIncrement(10, 3) expected 13""];
    if (pureIncrement(0, 0) !== 0) return [""FAIL:pureIncrement(0, 0) expected 0""];
    if (counter !== before) return [""FAIL:pureIncrement should NOT touch counter""];

    sideEffectIncrement(5);
    if (counter !== before + 5) return [""FAIL:sideEffectIncrement should change counter by +5""];
    sideEffectIncrement(2);
    if (counter !== before + 7) return [""FAIL:sideEffectIncrement should accumulate""];

    return [""PASS:pureIncrement returns; sideEffectIncrement mutates""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30406,
            Title: "Pure functions vs side effects",
            Description: "Learn Pure functions vs side effects with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 30405 },
            Tags: new[] { "javascript", "functions", "purity" },
            EstimatedMinutes: 5,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 406,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
