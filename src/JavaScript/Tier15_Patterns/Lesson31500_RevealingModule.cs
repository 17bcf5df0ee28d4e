/*
 * Builds one JavaScript challenge, lesson 31500, graded under Node, on the revealing module
 * pattern. `BuildAttempt` packs the instruction and hint text, a starter that defines nothing, and
 * a grader script into a `BuiltAttempt`.
 */
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.JavaScript;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier15_Patterns;

public sealed class Lesson31500_RevealingModule : LessonStrategyBase {
    public override LessonMetadata Metadata { get; } = new(31500, "Revealing module pattern", "Learn Revealing module pattern with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.", LessonCategory.Patterns, 2, new[] { 31407 }, new[] { "javascript", "patterns", "module" }, 5, null, LessonKind.Challenge, LessonGradingRuntime.NodeJavaScript, 1500);
    protected override BuiltAttempt BuildAttempt(System.Random rng) {
        string[] instructions = new[] {
            "Concept first: Revealing module pattern is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a constant `Calculator` using an IIFE that returns an object exposing only `add(a, b)` and `subtract(a, b)`.",
            "Inside the IIFE, define a private `function applyOp(op, a, b)` helper that switches on `op`. Both public methods delegate to `applyOp`.",
            "`Calculator.applyOp` must be `undefined` (private).",
        };
        string[] hints = new[] {
            "Start with the idea: Revealing module pattern. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions.",
        };
        // The starter is only a comment, so the student writes `Calculator` from scratch. The
        // grader's first check returns a `FAIL` line when `Calculator` is missing or is not an
        // object.
        const string codeBefore =
            "// Use the lesson concept first, then refine.\n";
        // The grader returns a one-element array at the first failed check, so later checks are
        // skipped. For example, `add(2, 3)` must be strictly 5 and `subtract(10, 4)` strictly 6.
        // Exposing `applyOp` on the returned object fails the last check, even when the arithmetic
        // is right.
        const string graderScript =
            "function runTests() {\n" +
            "    if (typeof Calculator !== \"object\") return [\"FAIL:Calculator must be an object\"];\n" +
            "    if (Calculator.add(2, 3) !== 5) return [\"FAIL:add\"];\n" +
            "    if (Calculator.subtract(10, 4) !== 6) return [\"FAIL:subtract\"];\n" +
            "    if (Calculator.applyOp !== undefined) return [\"FAIL:applyOp must remain private\"];\n" +
            "    return [\"PASS:Calculator reveals only add and subtract\"];\n" +
            "}";
        // The challenge passes an empty dictionary and null as the last two arguments. The
        // tutorial lessons in these files pass their panel list in that last slot instead.
        return new BuiltAttempt(instructions, hints, codeBefore, graderScript, new Dictionary<string, object>(), null);
    }
}
