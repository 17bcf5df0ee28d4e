/*
 * Supplies one Node-graded JavaScript challenge on generator basics, listed after the WeakMap
 * lesson 31404. The starter template is only a comment, so the learner writes `firstThree` from
 * scratch, following the instructions. The test script steps one iterator with `next()` four times
 * and checks value and done on each step. It returns a single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier14_Modern;


public sealed class Lesson31405_GeneratorBasics : LessonStrategyBase
{
    /// <summary>
    /// Category Advanced rather than Collections. The prerequisite still chains it to 31404.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31405,
        Title: "Generators (function*) and yield",
        Description: "Learn Generators (function*) and yield with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Advanced,
        Difficulty: 3,
        Prerequisites: new List<int> { 31404 },
        Tags: new List<string> { "javascript", "modern", "generators" },
        EstimatedMinutes: 5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1405,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Trace of the checks: the first three `next()` calls must return values 1, 2 and 3, each with
    /// `done` strictly false. The fourth must have `done` true. A generator that returns 3 instead
    /// of yielding it gives `{ value: 3, done: true }` on the third call and fails "third yield".
    /// The hint skeleton is a plain function, which the learner must rename and turn into
    /// `function*`.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Generators (function*) and yield is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a generator function `firstThree()` that yields `1`, then `2`, then `3`.",
            "Use `function* firstThree() { yield 1; yield 2; yield 3; }`.",
            "Calling `firstThree()` returns an iterator; `.next()` walks it."
        ],
        Hints: [
        "Start with the idea: Generators (function*) and yield. In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode: @"function runTests() {
    if (typeof firstThree !== ""function"") return [""FAIL:firstThree missing""];
    const it = firstThree();
    const a = it.next(); if (a.value !== 1 || a.done !== false) return [""FAIL:first yield""];
    const b = it.next(); if (b.value !== 2 || b.done !== false) return [""FAIL:second yield""];
    const c = it.next(); if (c.value !== 3 || c.done !== false) return [""FAIL:third yield""];
    const d = it.next(); if (d.done !== true) return [""FAIL:fourth must be done""];
    return [""PASS:firstThree yields 1, 2, 3""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
