/*
 * Defines a challenge that needs two functions, one built on find and one on findIndex.
 * BuildAttempt returns a stub for each, a Node test script, instructions and hints. The test
 * script's runTests confirms both functions exist, checks the match on shared data and the
 * no-match results, and returns one FAIL: or PASS: string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30804_FindAndFindIndex : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30803 chains this lesson after the reduce lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30804,
        Title: "find and findIndex",
        Description: "Learn find and findIndex with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Linq,
        Difficulty: 1,
        Prerequisites: [30803],
        Tags: ["javascript", "arrays", "find"],
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 804,
        Shape: LessonShape.ClassMembers
    );

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The starter code holds two empty stubs. Both return undefined, so the firstAdult check
        // fails with expected ada before any index check runs.
        var solution = """
function firstAdult(users) {
    // Use the lesson concept first, then refine.
}

function firstAdultIndex(users) {
    // Use the lesson concept first, then refine.
}

""";
        // In us, the user aged 10 is skipped and the user aged 36 is the first with age >= 18.
        // firstAdult must therefore return the ada object and firstAdultIndex must return 1, even
        // though the user aged 21 also qualifies. When nothing matches, find must give undefined
        // and findIndex must give -1, shown here with an empty array.
        var tests = """
function runTests() {
    if (typeof firstAdult !== "function") return ["FAIL:no function named firstAdult"];
    if (typeof firstAdultIndex !== "function") return ["FAIL:no function named firstAdultIndex"];
    const us = [{ name: "kid", age: 10 }, { name: "ada", age: 36 }, { name: "linus", age: 21 }];
    const f = firstAdult(us);
    if (!f || f.name !== "ada") return ["FAIL:firstAdult expected ada"];
    if (firstAdultIndex(us) !== 1) return ["FAIL:firstAdultIndex expected 1"];
    if (firstAdult([{ name: "kid", age: 5 }]) !== undefined) return ["FAIL:no adults => undefined"];
    if (firstAdultIndex([]) !== -1) return ["FAIL:empty => -1"];
    return ["PASS:find and findIndex used"];
}
""";
        // The third hint's skeleton names only firstAdult, and firstAdultIndex is described in the
        // instructions alone.
        return new BuiltAttempt(
            Instructions: [
                "Concept first: find and findIndex is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `firstAdult(users)` that returns the first user object whose `age >= 18`, or `undefined` if none qualifies.",
                "Use `users.find(u => u.age >= 18)`.",
                "Define `firstAdultIndex(users)` that returns the INDEX of the same user, or `-1` if none. Use `findIndex`."
            ],
            Hints: [
                "Start with the idea: find and findIndex. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function firstAdult(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders."
            ],
            CodeTemplate: solution,
            TestCode: tests,
            Seed: new Dictionary<string, object?>()
        );
    }
}
