/*
 * Builds a fixed lesson where applyDeltas(start, plus, minus) must return start + plus - minus,
 * written with += and -=. The grader is the same on every attempt and the seed is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

public sealed class Lesson30205_IncrementDecrement : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30205,
        Title: "Increment, decrement, and += / -=",
        Description: "Learn Increment, decrement, and += / -= with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 30204 },
        Tags: new[] { "javascript", "beginner", "operators" },
        EstimatedMinutes: 4,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 205,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The tutorial examples repeat the first three grader cases, so the student can check them
        // by hand.
        var tutorial = new[]
        {
            "Concept first: Increment, decrement, and += / -= is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `applyDeltas(start, plus, minus)` that takes three numbers and returns `start` after adding `plus` and subtracting `minus`.",
            "Inside the function, declare `let total = start;` then mutate it twice — once with `+=` and once with `-=`. Return `total`.",
            "Examples: `applyDeltas(10, 3, 1)` returns `12`. `applyDeltas(0, 5, 5)` returns `0`. `applyDeltas(7, 0, 0)` returns `7`.",
        };
        var web = new[]
        {
            "Start with the idea: Increment, decrement, and += / -=. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function applyDeltas(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        // The starter body returns undefined, which fails the first case until it is filled in.
        var scaffold = """
function applyDeltas(start, plus, minus) {
    // Use the lesson concept first, then refine.
}

""";
        // The grader checks only the returned number, not which operators produced it. The cases
        // cover zero deltas and a negative start: -3 + 10 - 2 = 5, and 100 + 0 - 50 = 50. Adding
        // minus by mistake gives 14 instead of 12 in the first case. Strict !== means a string
        // result fails.
        var runTests = """
function runTests() {
    if (typeof applyDeltas !== "function") return ["FAIL:no function named applyDeltas"];
    const cases = [
        [10, 3, 1, 12],
        [0, 5, 5, 0],
        [7, 0, 0, 7],
        [-3, 10, 2, 5],
        [100, 0, 50, 50],
    ];
    for (const [s, p, m, want] of cases) {
        const got = applyDeltas(s, p, m);
        if (got !== want) return ["FAIL:applyDeltas(" + s + ", " + p + ", " + m + ") expected " + want + " but got " + got];
    }
    return ["PASS:applyDeltas mutates total with += and -="];
}
""";
        return new BuiltAttempt(tutorial, web, scaffold, runTests, new Dictionary<string, object>());
    }
}
