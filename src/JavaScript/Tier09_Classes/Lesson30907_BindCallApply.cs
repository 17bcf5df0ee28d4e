/*
 * Defines the bind, call and apply challenge. BuildAttempt returns starter code holding only a
 * comment, a Node test script, instructions and hints. The learner defines greet once. boundGreet
 * fixes its this ahead of time, while callExample and applyExample pass this at call time, with
 * loose arguments and with an array respectively.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;

public sealed class Lesson30907_BindCallApply : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30906 chains this lesson after the arrow-function this lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30907,
        Title: "bind, call, apply",
        Description: "Learn bind, call, apply with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 3,
        Prerequisites: [30906],
        Tags: ["javascript", "this", "bind"],
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 907,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter code is only a comment, so runTests fails at greet missing until greet is
        // defined.
        var solution = "// Use the lesson concept first, then refine.\n";
        // The test traces are boundGreet("Hi", "!") giving "Hi, Ada!", callExample with name Linus
        // and "Hello" giving "Hello, Linus?" because the helper supplies the "?", and applyExample
        // with ["Hey", "."] spreading to "Hey, Grace.". boundGreet must be a function value at top
        // level, not a wrapper that takes a person.
        var tests = """
function runTests() {
    if (typeof greet !== "function") return ["FAIL:greet missing"];
    if (typeof boundGreet !== "function") return ["FAIL:boundGreet missing"];
    if (boundGreet("Hi", "!") !== "Hi, Ada!") return ["FAIL:boundGreet result"];
    if (callExample({ name: "Linus" }, "Hello") !== "Hello, Linus?") return ["FAIL:callExample"];
    if (applyExample({ name: "Grace" }, ["Hey", "."]) !== "Hey, Grace.") return ["FAIL:applyExample"];
    return ["PASS:bind/call/apply route this correctly"];
}
""";
        // Seed is an empty dictionary, so the attempt carries no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: bind, call, apply is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `greet(salutation, punctuation)` (regular function) that returns `salutation + ', ' + this.name + punctuation`.",
                "Define `boundGreet` as `greet` bound to `{ name: 'Ada' }` — so `boundGreet('Hi', '!')` returns `\"Hi, Ada!\"`.",
                "Define `callExample(person, sal)` that uses `greet.call(person, sal, '?')`.",
                "Define `applyExample(person, args)` that uses `greet.apply(person, args)`."
            ],
            Hints: [
                "Start with the idea: bind, call, apply. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function greet(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
