/*
 * Supplies one Node-graded JavaScript challenge on consuming a generator with `for...of`, listed
 * after lesson 31405. The learner writes `evensUpTo`, a generator, and `collect`, which calls a
 * generator-producing function and gathers what it yields. The test script always passes `collect`
 * an arrow function that calls `evensUpTo`. It compares the JSON text of each result and returns a
 * single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31406_GeneratorForOf : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 2, below the generator-basics lesson at 3, though it builds on that lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31406,
        Title: "for...of with a generator",
        Description: "Learn for...of with a generator with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Advanced,
        Difficulty: 2,
        Prerequisites: new List<int> { 31405 },
        Tags: new List<string> { "javascript", "modern", "generators" },
        EstimatedMinutes: 4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1406,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Worked cases: `evensUpTo(7)` yields 0, 2, 4, 6; `evensUpTo(0)` yields just 0; and
    /// `evensUpTo(-1)` yields nothing, so the loop must test the bound before the first yield.
    /// `collect` receives a function, not an iterator, so it must call `gen()` before iterating.
    /// Iterating `gen` itself throws, because a function is not iterable.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: for...of with a generator is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a generator `evensUpTo(n)` that yields `0, 2, 4, ..., (largest even <= n)`.",
            "Define `collect(gen)` that runs the generator (`gen` is the function, not the result) via `for...of` and returns an array of yielded values.",
            "Example: `collect(() => evensUpTo(7))` returns `[0, 2, 4, 6]`."
        ],
        Hints: [
        "Start with the idea: for...of with a generator. In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function collect(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode: @"function runTests() {
    if (typeof evensUpTo !== ""function"") return [""FAIL:evensUpTo missing""];
    if (typeof collect !== ""function"") return [""FAIL:collect missing""];
    if (JSON.stringify(collect(() => evensUpTo(7))) !== ""[0,2,4,6]"") return [""FAIL:up to 7""];
    if (JSON.stringify(collect(() => evensUpTo(0))) !== ""[0]"") return [""FAIL:up to 0""];
    if (JSON.stringify(collect(() => evensUpTo(-1))) !== ""[]"") return [""FAIL:negative""];
    return [""PASS:for...of consumes the generator""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
