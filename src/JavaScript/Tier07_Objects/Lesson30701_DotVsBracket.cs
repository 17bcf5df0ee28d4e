/*
 * Sets up the bracket-notation challenge: BuildAttempt pairs an empty getProperty stub with
 * instruction and hint text and a runTests script, and Metadata places the lesson at 30701. The
 * script calls getProperty on one literal object three times and stops at the first mismatch.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30701_DotVsBracket : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function getProperty(obj, propertyName) {
    // Use the lesson concept first, then refine.
}
";

        // The name and age checks use strict equality, so 36 must come back as a number, not "36".
        // The "missing" lookup must give undefined. obj[propertyName] does this, while
        // obj.propertyName gives undefined for every key and so fails the first check with
        // "FAIL:expected 'Ada'".
        string tests = @"function runTests() {
    if (typeof getProperty !== ""function"") return [""FAIL:no function named getProperty""];
    const p = { name: ""Ada"", age: 36 };
    if (getProperty(p, ""name"") !== ""Ada"") return [""FAIL:expected 'Ada'""];
    if (getProperty(p, ""age"") !== 36) return [""FAIL:expected 36""];
    if (getProperty(p, ""missing"") !== undefined) return [""FAIL:missing prop should be undefined""];
    return [""PASS:getProperty uses bracket notation""];
}";

        // Inside these regular C# strings, \" yields a plain double quote in the displayed text,
        // as around "propertyName".
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Dot vs bracket notation is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `getProperty(obj, propertyName)` that returns the value of the property whose name is the string `propertyName`.",
                "You CAN'T use `obj.propertyName` (that would look up a property literally named \"propertyName\"). Use bracket notation: `obj[propertyName]`.",
                "If the property doesn't exist, JavaScript naturally returns `undefined` — return that as-is.",
            },
            new[]
            {
                "Start with the idea: Dot vs bracket notation. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function getProperty(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// The array holds 30700, the number in the Lesson30700_ObjectLiteral class name, and 701 is
    /// the last three digits of 30701.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30701,
        "Dot vs bracket notation",
        "Learn Dot vs bracket notation with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        1,
        new[] { 30700 },
        new[] { "javascript", "objects", "access" },
        4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        701,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
