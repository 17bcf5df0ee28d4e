using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

/// <summary>
/// Lesson 30707 — JSON.stringify + JSON.parse: a deep-clone TRICK.
///
/// JSON.stringify converts a JS value into a JSON string. JSON.parse converts
/// the string back into a JS value. Together, they're the classic "deep clone
/// for plain-data" trick: stringify captures the whole object tree (via its
/// primitives, arrays, plain objects, etc.) and parse rebuilds a brand-new
/// tree with identical contents but no shared references.
///
/// Key rules:
///   - JSON uses DOUBLE quotes for strings; numbers/booleans/null are bare.
///     `JSON.stringify(undefined)` is `undefined`, `JSON.stringify(BigInt(...))`
///     throws — those edge cases are not in the graded scaffold.
///   - Clone-by-stringify loses: `undefined`, functions, symbols, circular
///     references, type identity of dates/regex, BigInt values. For a quiz
///     about data-plain objects, that's fine.
/// </summary>
public sealed class Lesson30707_JsonStringifyParse : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites point at lesson 30706, so this lesson unlocks only after that one. Lesson
    /// 30708 lists 30707 as its own prerequisite, so changing this LessonId breaks that chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30707,
        Title: "JSON.stringify and JSON.parse",
        Description: "Learn JSON.stringify and JSON.parse with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 2,
        Prerequisites: [30706],
        Tags: ["javascript", "objects", "json"],
        EstimatedMinutes: 5,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        707,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is not read here, so every attempt gets the same instructions, hints, stub
    /// and tests. Mutations is an empty dictionary, so nothing in the attempt is varied.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub only declares deepClone with an empty body, so it returns undefined. The first
        // identity check in the hook fails it until the learner writes a return.
        const string Canonical = @"function deepClone(obj) {
    // Use the lesson concept first, then refine.
}
";

        // The checks run in order, and the first failure returns at once, so only one FAIL message
        // reaches the learner. The reference checks come before the content check, so returning
        // obj itself fails as "different reference" and never as "contents". A shallow copy such
        // as {...obj} passes the top check but fails on roles. Only plain strings, an array and a
        // boolean are used, so a stringify/parse round-trip can pass every check. The final push
        // checks that the copy is independent: original.roles must still have length 2.
        const string Hook = @"function runTests() {
    if (typeof deepClone !== ""function"") return [""FAIL:no function named deepClone""];
    const original = { name: ""Ada"", roles: [""admin"", ""owner""], meta: { active: true } };
    const copy = deepClone(original);
    if (copy === original) return [""FAIL:must be a different reference""];
    if (copy.roles === original.roles) return [""FAIL:nested array must be cloned too""];
    if (copy.meta === original.meta) return [""FAIL:nested object must be cloned too""];
    if (JSON.stringify(copy) !== JSON.stringify(original)) return [""FAIL:contents must be equal""];
    copy.roles.push(""ghost"");
    if (original.roles.length !== 2) return [""FAIL:mutating copy should not change original""];
    return [""PASS:deepClone produces an independent deep copy""];
}";

        // The first array holds the instruction steps and the second holds the progressive hints.
        // ScaffoldHint and Hook wire in the stub and test script declared above.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: JSON.stringify and JSON.parse is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `deepClone(obj)` that returns a deep copy of the input by stringifying then parsing.",
                "Use `JSON.parse(JSON.stringify(obj))`.",
                "This works for plain objects, arrays, numbers, strings, booleans, and `null` — the JSON-friendly subset of JavaScript values.",
            },
            new[]
            {
                "Start with the idea: JSON.stringify and JSON.parse. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function deepClone(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null);
    }
}
