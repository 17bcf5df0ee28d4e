/*
 * Builds a fixed JavaScript challenge in which the learner writes sameType(a, b) with strict
 * equality, plus the Node test script that grades it. BuildAttempt does not read its Random
 * argument, so every attempt has the same instructions, stub and tests, and an empty values
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

/// <remarks><c>===</c> strict equality vs type coercion pitfalls.</remarks>
public sealed class Lesson30201_StrictEquality : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites names the arithmetic-operators lesson by its LessonId, so this lesson follows
    /// it in the chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.StrictEquality,
        Title: "Strict equality (=== and !==)",
        Description: "Learn Strict equality (=== and !==) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: [LessonId.ArithmeticOperators],
        Tags: ["javascript", "beginner", "equality"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 201,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// rng is unused; each call still returns a new BuiltAttempt built from newly created arrays.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var instructions = new[]
        {
            "Concept first: Strict equality (=== and !==) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `sameType(a, b)` that returns `true` only when `a` and `b` are equal AND of the same JavaScript type.",
            "Use the strict equality operator `===` (and `!==` for inequality). Loose `==` does type coercion and would say `1 == \"1\"` is true — strict says it's false.",
            "Examples: `sameType(1, 1)` is `true`; `sameType(1, \"1\")` is `false`; `sameType(true, 1)` is `false`.",
        };

        // The stub body holds only a comment, so it returns undefined, and undefined !== true
        // fails the first case.
        const string stub =
            "function sameType(a, b) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // Plain raw string with no interpolation, since nothing varies. The pairs [1, "1"], [true,
        // 1], [null, undefined] and [0, false] are equal under == but not under ===, so a loose
        // answer fails on them; [NaN, NaN] expects false because NaN is not equal to itself even
        // with ===. The failure message runs arguments through JSON.stringify so the string "1"
        // shows with quotes and differs from the number 1.
        const string tests = """
            function runTests() {
                if (typeof sameType !== "function") return ["FAIL:no function named sameType"];
                const cases = [
                    [1, 1, true], [1, "1", false], [true, 1, false], [null, undefined, false],
                    ["a", "a", true], [0, false, false], [NaN, NaN, false],
                ];
                for (const [a, b, want] of cases) {
                    const got = sameType(a, b);
                    if (got !== want) return ["FAIL:sameType(" + JSON.stringify(a) + ", " + JSON.stringify(b) + ") expected " + want + " but got " + got];
                }
                return ["PASS:sameType uses strict === and treats coerced cases as not equal"];
            }
            """;

        return new BuiltAttempt(
            instructions,
            new[]
            {
                "Start with the idea: Strict equality (=== and !==). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
            },
            CodeTemplate: stub,
            TestCode: tests,
            new Dictionary<string, object?>(),
            TutorialContent: null,
            null);
    }
}
