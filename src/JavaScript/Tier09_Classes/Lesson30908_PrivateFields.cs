/*
 * Defines the private class field challenge. BuildAttempt returns starter code holding only a
 * comment, a Node test script, instructions and hints. The learner writes a BankAccount class that
 * keeps its balance in a #balance field and exposes it only through getBalance. runTests checks
 * that the three methods exist, then that balances change correctly, stay hidden and stay separate
 * for each instance.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier09_Classes;

public sealed class Lesson30908_PrivateFields : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30907 chains this lesson after the bind, call and apply lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30908,
        Title: "Private class fields (#)",
        Description: "Learn Private class fields (#) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 3,
        Prerequisites: [30907],
        Tags: ["javascript", "classes", "private"],
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 908,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Starter code is only a comment, so the first check fails with BankAccount class missing.
        var solution = "// Use the lesson concept first, then refine.\n";
        // The run starts at 100, deposit(50) brings it to 150, and withdraw(30) brings it to 120.
        // a.balance must be undefined, which a plain this.balance field would break. b starts at 0
        // while a still reads 120, so the balance cannot live in a shared or module-level
        // variable.
        var tests = """
function runTests() {
    if (typeof BankAccount !== "function") return ["FAIL:BankAccount class missing"];
    const a = new BankAccount(100);
    if (typeof a.getBalance !== "function") return ["FAIL:getBalance missing"];
    if (typeof a.deposit !== "function") return ["FAIL:deposit missing"];
    if (typeof a.withdraw !== "function") return ["FAIL:withdraw missing"];
    if (a.getBalance() !== 100) return ["FAIL:initial balance wrong"];
    a.deposit(50);
    if (a.getBalance() !== 150) return ["FAIL:deposit failed"];
    a.withdraw(30);
    if (a.getBalance() !== 120) return ["FAIL:withdraw failed"];
    if (a.balance !== undefined) return ["FAIL:.balance (no #) should not be a public property"];
    // A second instance should have its own private balance.
    const b = new BankAccount(0);
    if (b.getBalance() !== 0 || a.getBalance() !== 120) return ["FAIL:each instance should have its own #balance"];
    return ["PASS:BankAccount uses #balance"];
}
""";
        // The instructions require #balance to be declared in the class body. Assigning
        // this.#balance without that declaration is a SyntaxError in JavaScript.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: Private class fields (#) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "JavaScript supports a true *private* field on a class — declared with a `#` prefix on the name.",
                "Define a class `BankAccount`. Declare `#balance` at the top of the class body. The constructor takes a `start` parameter and sets `this.#balance = start;`.",
                "Add `deposit(n)` (adds to `this.#balance`), `withdraw(n)` (subtracts from `this.#balance`), and `getBalance()` (returns `this.#balance`).",
                "Outside the class, `account.balance` (no `#`) returns `undefined` — it's not a public property at all. The grader checks that."
            ],
            Hints: [
                "Start with the idea: Private class fields (#). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
