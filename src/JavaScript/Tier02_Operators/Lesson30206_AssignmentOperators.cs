/*
 * Builds a fixed lesson where priceWithTax(base, plusFlat, timesRate) must add the flat fee first
 * and then multiply by the rate. The grader compares with a small tolerance because the rates are
 * decimals. Nothing varies between attempts and the seed is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

public sealed class Lesson30206_AssignmentOperators : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30206,
        Title: "Compound assignment (+=, -=, *=, /=)",
        Description: "Learn Compound assignment (+=, -=, *=, /=) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 30205 },
        Tags: new[] { "javascript", "beginner", "operators" },
        EstimatedMinutes: 4,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 206,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "Concept first: Compound assignment (+=, -=, *=, /=) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `priceWithTax(base, plusFlat, timesRate)` that returns the price after two compound assignments.",
            "Start with `let price = base;`. Then use `+=` to add `plusFlat` (a flat fee) and `*=` to multiply by `timesRate` (the tax multiplier). Return `price`.",
            "Examples: `priceWithTax(100, 5, 1.1)` returns `115.5`. `priceWithTax(0, 10, 2)` returns `20`. `priceWithTax(50, 0, 1)` returns `50`.",
        };
        var web = new[]
        {
            "Start with the idea: Compound assignment (+=, -=, *=, /=). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function priceWithTax(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        var scaffold = """
function priceWithTax(base, plusFlat, timesRate) {
    // Use the lesson concept first, then refine.
}

""";
        // The cases detect the order of steps: (100 + 5) * 1.1 = 115.5 but 100 * 1.1 + 5 = 115,
        // and (20 + 5) * 0.5 = 12.5 but 20 * 0.5 + 5 = 15. Products such as 105 * 1.1 may differ
        // from 115.5 in the last bits, hence the 1e-9 tolerance. The check is written as !(... <=
        // 1e-9), so a NaN difference, such as from returning undefined, also fails.
        var runTests = """
function runTests() {
    if (typeof priceWithTax !== "function") return ["FAIL:no function named priceWithTax"];
    const cases = [
        [100, 5, 1.1, 115.5],
        [0, 10, 2, 20],
        [50, 0, 1, 50],
        [20, 5, 0.5, 12.5],
    ];
    for (const [b, p, r, want] of cases) {
        const got = priceWithTax(b, p, r);
        // Floating point compare: allow tiny epsilon.
        if (!(Math.abs(got - want) <= 1e-9)) {
            return ["FAIL:priceWithTax(" + b + ", " + p + ", " + r + ") expected " + want + " but got " + got];
        }
    }
    return ["PASS:priceWithTax adds with += then multiplies with *="];
}
""";
        // The positional arguments are instructions, hints, template, grader, then an empty seed.
        return new BuiltAttempt(tutorial, web, scaffold, runTests, new Dictionary<string, object>());
    }
}
