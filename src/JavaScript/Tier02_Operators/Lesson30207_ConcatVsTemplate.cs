/*
 * Builds a fixed lesson where formalGreeting and growGreeting must each return "Dear <title>
 * <name>,". One builds it with + and the other appends with +=. The grader runs both functions on
 * the same cases against one expected string, so the two must agree exactly. Nothing is randomized
 * and the seed is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier02_Operators;

public sealed class Lesson30207_ConcatVsTemplate : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 30207,
        Title: "String concatenation with + and +=",
        Description: "Learn String concatenation with + and += with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 30206 },
        Tags: new[] { "javascript", "beginner", "strings" },
        EstimatedMinutes: 4,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 207,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The example in the last tutorial line matches the grader's first case.
        var tutorial = new[]
        {
            "Concept first: String concatenation with + and += is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `formalGreeting(title, name)` that returns the string `\"Dear <title> <name>,\"`.",
            "Use the `+` operator to concatenate the four pieces (`\"Dear \"`, `title`, `\" \"`, `name`, and `\",\"`).",
            "Then define `growGreeting(title, name)` that builds the SAME string but using `+=` to append onto a `let result = \"\";` step by step.",
            "Examples: `formalGreeting(\"Dr.\", \"Ada\")` and `growGreeting(\"Dr.\", \"Ada\")` both return `\"Dear Dr. Ada,\"`.",
        };
        var web = new[]
        {
            "Start with the idea: String concatenation with + and +=. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function formalGreeting(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        // Both starter bodies return undefined, so the grader fails on formalGreeting first until
        // it is filled in.
        var scaffold = """
function formalGreeting(title, name) {
    // Use the lesson concept first, then refine.
}

function growGreeting(title, name) {
    // Use the lesson concept first, then refine.
}

""";
        // The empty-title case expects "Dear  Grace," with two spaces, because expected is the
        // plain concatenation of every piece. A solution that skips or trims an empty title fails.
        // Each case checks formalGreeting before growGreeting, and the first mismatch returns a
        // FAIL naming that function.
        var runTests = """
function runTests() {
    if (typeof formalGreeting !== "function") return ["FAIL:no function named formalGreeting"];
    if (typeof growGreeting !== "function") return ["FAIL:no function named growGreeting"];
    const cases = [["Dr.", "Ada"], ["Mr.", "Linus"], ["", "Grace"]];
    for (const [t, n] of cases) {
        const expected = "Dear " + t + " " + n + ",";
        if (formalGreeting(t, n) !== expected) return ["FAIL:formalGreeting(" + t + ", " + n + ") expected '" + expected + "'"];
        if (growGreeting(t, n) !== expected) return ["FAIL:growGreeting(" + t + ", " + n + ") expected '" + expected + "'"];
    }
    return ["PASS:both styles build the same greeting"];
}
""";
        return new BuiltAttempt(tutorial, web, scaffold, runTests, new Dictionary<string, object>());
    }
}
