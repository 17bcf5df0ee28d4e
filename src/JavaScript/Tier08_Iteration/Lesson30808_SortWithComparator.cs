/*
 * Sets up the comparator-sort challenge: BuildAttempt returns an empty sortByAge stub, instruction
 * and hint text and a runTests script, and Metadata describes lesson 30808. The script checks that
 * a new array comes back, that it is in ascending age order, and that the input is unchanged.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30808_SortWithComparator : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function sortByAge(users) {
    // Use the lesson concept first, then refine.
}
";

        // sort works in place and returns the same array, so users.sort(...) fails "must return a
        // new array", while copying first with [...users] passes. a.age - b.age is negative when a
        // is younger, which puts {age:10} before {age:20}. Without a comparator, sort compares
        // elements as strings.
        string tests = @"function runTests() {
    if (typeof sortByAge !== ""function"") return [""FAIL:no function named sortByAge""];
    const input = [{age:30}, {age:10}, {age:20}];
    const out = sortByAge(input);
    if (out === input) return [""FAIL:must return a new array""];
    if (JSON.stringify(out.map(u => u.age)) !== ""[10,20,30]"") return [""FAIL:order wrong""];
    if (input[0].age !== 30) return [""FAIL:input must not be mutated""];
    if (sortByAge([]).length !== 0) return [""FAIL:empty""];
    return [""PASS:sortByAge sorts a copy with comparator""];
}";

        return new BuiltAttempt(
            new[]
            {
                "Concept first: Sorting with a comparator is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `sortByAge(users)` that returns a NEW array of user objects sorted by `age` ascending.",
                "Use `[...users].sort((a, b) => a.age - b.age)` so the input is not mutated.",
                "Example: `sortByAge([{age:30}, {age:10}, {age:20}])` returns `[{age:10}, {age:20}, {age:30}]`.",
            },
            new[]
            {
                "Start with the idea: Sorting with a comparator. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function sortByAge(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// 30807 is in the one-entry array, and 808 is the last three digits of 30808.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30808,
        "Sorting with a comparator",
        "Learn Sorting with a comparator with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Linq,
        2,
        new[] { 30807 },
        new[] { "javascript", "arrays", "sort" },
        5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        808,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
