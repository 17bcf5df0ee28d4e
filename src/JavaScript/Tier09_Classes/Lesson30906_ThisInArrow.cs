/*
 * Defines the challenge on this inside arrow functions. BuildAttempt returns starter code holding
 * only a comment, a Node test script, instructions and hints. runTests takes the function that
 * delayedLabel returns and calls it with no receiver, so it passes only if the function still
 * reaches the Timer instance it came from.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;

public sealed class Lesson30906_ThisInArrow : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30905 chains this lesson after the regular-function this lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30906,
        Title: "this inside arrow functions",
        Description: "Learn this inside arrow functions with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 3,
        Prerequisites: [30905],
        Tags: ["javascript", "this", "arrow"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 906,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter code is only a comment, so the first check fails with Timer class missing.
        var solution = "// Use the lesson concept first, then refine.\n";
        // fn() is called detached. A regular function returned from a class method runs in strict
        // class code, so its this is undefined and reading this.label throws. An arrow keeps the
        // this of the delayedLabel call and returns "alpha". The second instance must return
        // "beta", which shows that each returned function is tied to its own instance.
        var tests = """
function runTests() {
    if (typeof Timer !== "function") return ["FAIL:Timer class missing"];
    const t = new Timer("alpha");
    const fn = t.delayedLabel();
    if (typeof fn !== "function") return ["FAIL:delayedLabel must return a function"];
    if (fn() !== "alpha") return ["FAIL:returned function should yield 'alpha'"];
    const t2 = new Timer("beta");
    if (t2.delayedLabel()() !== "beta") return ["FAIL:second instance label"];
    return ["PASS:arrow captures this from its surrounding method"];
}
""";
        // Seed is empty, so the attempt holds no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: this inside arrow functions is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define a class `Timer` with a constructor that takes `label` and stores it on `this.label`.",
                "Add a method `delayedLabel()` that returns a function (an arrow) that, when called, returns `this.label`.",
                "The arrow's `this` is captured at definition time, so calling the returned function later still reports the correct label."
            ],
            Hints: [
                "Start with the idea: this inside arrow functions. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
