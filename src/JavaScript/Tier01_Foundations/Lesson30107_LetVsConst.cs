/*
 * Builds a Challenge attempt for runningTotal(start, increments), which adds each array element to
 * a starting number. BuildAttempt draws two starting values. startA appears in the instruction and
 * in a test against [1, 2, 3], while startB is used only with an empty array. Both values feed the
 * test string and the dictionary.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier01_Foundations;

using SyleZa.Business.Domain.Lessons;

/// <summary>let vs const.</summary>
public sealed class Lesson30107_LetVsConst : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30107,
        Title: "let vs const",
        Description: "Learn let vs const with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 30106 },
        Tags: new[] { "javascript", "beginner", "let", "const" },
        EstimatedMinutes: 6,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 107,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next(1, 10) yields 1 to 9. The expected result is startA + 6 because 1 + 2 + 3 = 6; for
        // example, a startA of 4 must return 10.
        int startA = rng.Next(1, 10);
        // startB is paired with [] in the tests, so the total must equal the start when there is
        // nothing to add; for example, 7 returns 7.
        int startB = rng.Next(1, 10);
        // The let/const distinction appears only in the text. The test checks returned values
        // alone, so any implementation that produces the right total passes.
        var instructions = new[]
        {
            $"Concept first: let vs const is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a function `runningTotal(start, increments)` that takes a starting number and an array of numbers to add to it.",
            "Inside the function: store `start` in a variable that will change as you accumulate, and store the array in a variable that won't.",
            $"Return the final total. For attempt: `runningTotal({startA}, [1, 2, 3])` must return `{startA + 6}`.",
        };
        string[] steps =
        [
            "Start with the idea: let vs const. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        ];
        string scaffold = "function runningTotal(start, increments) {\n    // Use the lesson concept first, then refine.\n}\n";
        // The fixed case [0, [10, -3, 7]] expects 14 and confirms that negative increments
        // subtract, and [100, [1]] expects 101. The comparison is strict, so a string result such
        // as "101" fails.
        string testCode = $"function runTests() {{\n    if (typeof runningTotal !== \"function\") return [\"FAIL:no function named runningTotal\"];\n    const cases = [\n        [{startA}, [1, 2, 3], {startA + 6}],\n        [{startB}, [], {startB}],\n        [0, [10, -3, 7], 14],\n        [100, [1], 101],\n    ];\n    for (const [s, arr, want] of cases) {{\n        const got = runningTotal(s, arr);\n        if (got !== want) return [\"FAIL:runningTotal(\" + s + \", \" + JSON.stringify(arr) + \") expected \" + want + \" but got \" + got];\n    }}\n    return [\"PASS:runningTotal accumulates each increment\"];\n}}";
        // The dictionary stores startA, startB and the derived total startA + 6, computed the same
        // way as in the instruction and the test.
        return new BuiltAttempt(instructions, steps, scaffold, testCode, new Dictionary<string, object?> { ["startA"] = startA, ["startB"] = startB, ["total"] = startA + 6 });
    }
}
