/*
 * Defines a graded challenge in which the learner builds a `Bank` object with an IIFE that keeps
 * its balance in a closure. Building an attempt yields instruction lines, hints, a one-comment
 * starter and a Node test script. The script's `runTests` returns a single-element array holding a
 * message prefixed with `PASS:` or `FAIL:`.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier11_Modules;

public sealed class Lesson31100_IifeModule : LessonStrategyBase
{
    /// <summary>
    /// The single-id array names 31099, the tutorial's id. LessonKind.Challenge with the
    /// NodeJavaScript grading runtime marks this as a graded lesson rather than a tutorial.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        31100,
        "The IIFE module pattern",
        "Learn The IIFE module pattern with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Patterns,
        3,
        new[] { 31099 },
        new[] { "javascript", "modules", "iife" },
        6,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1100,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var instructions = new[] {"Concept first: The IIFE module pattern is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define a module-shaped object `Bank` using an Immediately Invoked Function Expression (IIFE).","Inside the IIFE, declare a private `let balance = 0;`. Return an object exposing three methods:","- `deposit(n)` adds to the private balance.","- `withdraw(n)` subtracts from it.","- `getBalance()` returns the current value.","`balance` itself must NOT be reachable as `Bank.balance` — that's the whole point."};
        var hints = new[] {"Start with the idea: The IIFE module pattern. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."};
        // The starter is only a comment, so the learner has to write the whole `Bank` declaration;
        // until then the first `typeof` check fails.
        var prefix = "// Use the lesson concept first, then refine.\n";
        // The tests check shape first and return on the first failure. `Bank.balance` is checked
        // before any method call, so an exposed field fails even if every method works. The
        // balance checks assume the balance starts at 0: after deposit(100) the balance must read
        // 100, and after withdraw(30) it must read 70.
        var testCode = "function runTests() {\n    if (typeof Bank !== \"object\" || Bank === null) return [\"FAIL:Bank must be an object\"];\n    if (typeof Bank.deposit !== \"function\") return [\"FAIL:deposit missing\"];\n    if (typeof Bank.withdraw !== \"function\") return [\"FAIL:withdraw missing\"];\n    if (typeof Bank.getBalance !== \"function\") return [\"FAIL:getBalance missing\"];\n    if (Bank.balance !== undefined) return [\"FAIL:balance must NOT be exposed\"];\n    Bank.deposit(100);\n    if (Bank.getBalance() !== 100) return [\"FAIL:deposit did not update\"];\n    Bank.withdraw(30);\n    if (Bank.getBalance() !== 70) return [\"FAIL:withdraw did not update\"];\n    return [\"PASS:Bank exposes methods only; state is private\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
