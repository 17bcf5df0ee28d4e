/*
 * Builds a fixed JavaScript challenge where the learner writes keysOf(obj), gathering keys with a
 * for...in loop, together with the Node test script that grades it. The Random argument is not
 * read and the values dictionary is empty. Expected results are arrays, so the tests compare their
 * JSON text instead of using !==.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier03_ControlFlow;

/// <remarks><c>for...in</c> over object keys.</remarks>
public sealed class Lesson30305_ForInLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.ForInLoop,
        Title: "for...in loop",
        Description: "Learn for...in loop with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: [LessonId.ForOfLoop],
        Tags: ["javascript", "beginner", "loops", "objects"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 305,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // All test inputs are plain literals with no inherited enumerable properties, so every key
        // for...in yields is an own key and belongs in the result.
        var instructions = new[]
        {
            "Concept first: for...in loop is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `keysOf(obj)` that returns an array of the object's keys in insertion order.",
            "Use a `for (const key in obj)` loop to walk each key, and collect them into an array as you go.",
            "Inputs are plain object literals like `{ a: 1, b: 2 }`. (We'll cover prototype chains and inherited keys in Tier 10 — for now, every key the loop yields belongs in the result.)",
        };

        // The stub returns undefined, and JSON.stringify(undefined) gives undefined rather than a
        // string, so it never equals the expected text.
        const string stub =
            "function keysOf(obj) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Keys like a, b, c and name, age are non-numeric strings, which JavaScript enumerates in
        // insertion order, so the expected arrays list them as written; {} expects []. Two
        // distinct arrays are never === to each other, so both sides go through JSON.stringify,
        // which also makes order count: ["b","a"] does not match ["a","b"].
        const string tests = """
            function runTests() {
                if (typeof keysOf !== "function") return ["FAIL:no function named keysOf"];
                const cases = [
                    [{a: 1, b: 2, c: 3}, ["a", "b", "c"]],
                    [{}, []],
                    [{name: "Ada", age: 36}, ["name", "age"]],
                ];
                for (const [obj, want] of cases) {
                    const got = keysOf(obj);
                    if (JSON.stringify(got) !== JSON.stringify(want)) {
                        return ["FAIL:keysOf(" + JSON.stringify(obj) + ") expected " + JSON.stringify(want) + " but got " + JSON.stringify(got)];
                    }
                }
                return ["PASS:keysOf walks the object with for...in"];
            }
            """;

        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: for...in loop. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function keysOf(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
