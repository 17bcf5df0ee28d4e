/*
 * Defines a graded challenge asking for a `RangeUpTo` class that implements `Symbol.iterator`.
 * Like the other lessons, it is packaged as instructions, hints, a comment-only starter and a Node
 * test script that returns one `PASS:` or `FAIL:` string.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier11_Modules;

public sealed class Lesson31101_SymbolIterator : LessonStrategyBase
{
    /// <summary>
    /// The single-id array names 31100, the IIFE lesson, continuing the chain of ids.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        31101,
        "Symbol.iterator: make your object iterable",
        "Learn Symbol.iterator: make your object iterable with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Patterns,
        3,
        new[] { 31100 },
        new[] { "javascript", "iterators", "symbol" },
        6,
        null,
        LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1101,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var instructions = new[] {"Concept first: Symbol.iterator: make your object iterable is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.","Define a class `RangeUpTo` whose constructor takes `n` and stores it.","Implement `[Symbol.iterator]()` so `for (const x of new RangeUpTo(5))` walks `0, 1, 2, 3, 4`.","The returned iterator must have a `next()` method that returns `{ value, done }` objects."};
        var hints = new[] {"Start with the idea: Symbol.iterator: make your object iterable. In plain words, describe what input goes in and what output should come out.","Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.","Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."};
        var prefix = "// Use the lesson concept first, then refine.\n";
        // The script drives iteration three ways: `for...of`, spread and `Array.from`. `new
        // RangeUpTo(5)` must yield exactly `[0,1,2,3,4]`, compared as JSON text, so starting at 1
        // or including 5 fails. `RangeUpTo(0)` must yield nothing, so `next()` must report done
        // before producing any value, and `RangeUpTo(3)` must give three items. The `typeof` check
        // accepts any function, so a constructor function passes it as well as a class.
        var testCode = "function runTests() {\n    if (typeof RangeUpTo !== \"function\") return [\"FAIL:RangeUpTo class missing\"];\n    const out = [];\n    for (const x of new RangeUpTo(5)) out.push(x);\n    if (JSON.stringify(out) !== \"[0,1,2,3,4]\") return [\"FAIL:expected 0..4\"];\n    if ([...new RangeUpTo(0)].length !== 0) return [\"FAIL:RangeUpTo(0) should be empty\"];\n    if (Array.from(new RangeUpTo(3)).length !== 3) return [\"FAIL:Array.from should work too\"];\n    return [\"PASS:RangeUpTo is iterable\"];\n}";

        return new BuiltAttempt(instructions, hints, prefix, testCode, new Dictionary<string, object>(), null, null);
    }
}
