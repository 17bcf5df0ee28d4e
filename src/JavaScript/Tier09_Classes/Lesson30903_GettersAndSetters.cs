/*
 * Defines the getter and setter challenge for the classes tier. BuildAttempt returns starter code
 * that holds only a comment, a Node test script, instructions and hints. The learner must write
 * the whole Celsius class, and runTests checks both conversion directions through the fahrenheit
 * accessor on real instances.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;

public sealed class Lesson30903_GettersAndSetters : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30902 chains this lesson after lesson 30902.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30903,
        Title: "Getters and setters",
        Description: "Learn Getters and setters with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 2,
        Prerequisites: [30902],
        Tags: ["javascript", "classes", "accessors"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 903,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The starter code declares nothing, so runTests fails at Celsius class missing until the
        // class exists.
        var solution = "// Use the lesson concept first, then refine.\n";
        // Reading fahrenheit on new Celsius(100) must give 100 * 9 / 5 + 32 = 212. Assigning 32
        // must store (32 - 32) * 5 / 9 = 0 in _degrees, so the setter has to write that exact
        // field name. new Celsius(0) must read back 32. Strict !== means the arithmetic must
        // produce exact numbers.
        var tests = """
function runTests() {
    if (typeof Celsius !== "function") return ["FAIL:Celsius class missing"];
    const c = new Celsius(100);
    if (c.fahrenheit !== 212) return ["FAIL:100C should be 212F"];
    c.fahrenheit = 32;
    if (c._degrees !== 0) return ["FAIL:setting fahrenheit=32 should set _degrees=0"];
    const z = new Celsius(0);
    if (z.fahrenheit !== 32) return ["FAIL:0C should be 32F"];
    return ["PASS:Celsius getter/setter convert correctly"];
}
""";
        // Seed is empty, so the attempt holds no generated values.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: Getters and setters is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define a `Celsius` class. Constructor takes `degrees` and stores it as `this._degrees`.",
                "Add a getter `fahrenheit` that returns `this._degrees * 9 / 5 + 32`.",
                "Add a setter `fahrenheit` that takes a Fahrenheit number and stores the equivalent Celsius into `this._degrees`. (`(f - 32) * 5 / 9`)",
                "Reading `c.fahrenheit` and assigning `c.fahrenheit = 32` should both work without parentheses."
            ],
            Hints: [
                "Start with the idea: Getters and setters. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
