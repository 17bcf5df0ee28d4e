/*
 * Builds a fixed challenge on closures whose metadata follows lesson 30406. The learner writes
 * makeCounter(start), which returns an object whose next and reset methods share a private count.
 * BuildAttempt returns literal hints, the stub starter and a runTests script with an empty
 * dictionary as a BuiltAttempt. The script first checks one counter through next and reset, then
 * checks that two counters stay independent.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier04_Functions
{
    /// <summary>
    /// Functions: closures.
    /// </summary>
    public sealed class Lesson30407_Closures : LessonStrategyBase
    {
        /// <inheritdoc />
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The hints set the order inside next: return the current value first, then add 1.
            // reset goes back to the start value given to makeCounter, not to 0.
            var hints = new[]
            {
                "Concept first: Closures (the counter pattern) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `makeCounter(start)` that returns an *object* with two methods:",
                "- `next()` returns the current value and then increments by 1.",
                "- `reset()` puts the counter back to `start`.",
                "Each call to `makeCounter` is independent — two counters do not share state.",
            };
            // The skeleton keeps the doubled-backslash \n used in every lesson here.
            var analogyHints = new[]
            {
                "Start with the idea: Closures (the counter pattern). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function makeCounter(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            };
            // start is the only input. The stub returns nothing, so c.next() would throw until it
            // returns an object.
            var starter = @"function makeCounter(start) {
    // Use the lesson concept first, then refine.
}
";
            // With start 10, next() must give 10, 11 and 12, so it returns the value before
            // incrementing. After reset() it gives 10 again. Then a starts at 0 and b at 100.
            // Advancing a twice must leave b.next() at 100, which fails if the count lives in a
            // variable shared by all makeCounter calls.
            var test = @"function runTests() {
    if (typeof makeCounter !== ""function"") return [""FAIL:no function named makeCounter""];
    const c = makeCounter(10);
    if (c.next() !== 10) return [""FAIL:first next() should return start""];
    if (c.next() !== 11) return [""FAIL:second next() should return start+1""];
    if (c.next() !== 12) return [""FAIL:third next() should return start+2""];
    c.reset();
    if (c.next() !== 10) return [""FAIL:next() after reset should return start again""];

    const a = makeCounter(0);
    const b = makeCounter(100);
    a.next(); a.next();
    if (b.next() !== 100) return [""FAIL:counters must not share state""];
    return [""PASS:makeCounter returns an independent counter via closure""];
}";

            // The lesson passes no entries in this dictionary.
            var reg = new Dictionary<string, object>();
            // The arguments go in the usual order: hints, analogy hints, starter, test,
            // dictionary.
            return new BuiltAttempt(hints, analogyHints, starter, test, reg);
        }

        /// <inheritdoc />
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 30407,
            Title: "Closures (the counter pattern)",
            Description: "Learn Closures (the counter pattern) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
            Category: LessonCategory.Methods,
            Difficulty: 3,
            Prerequisites: new[] { 30406 },
            Tags: new[] { "javascript", "functions", "closure" },
            EstimatedMinutes: 6,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.NodeJavaScript,
            LessonNumber: 407,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None);
    }
}
