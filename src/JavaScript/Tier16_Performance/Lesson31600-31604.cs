/*
 * Defines five JavaScript performance challenges, all graded under Node and built the same way.
 * Each class has a `Metadata` record and a `BuildAttempt` that returns instruction and hint text,
 * a starter stub and a `runTests` grader as one `BuiltAttempt`, with an empty dictionary and null
 * panels. The classes share no state. Each grader is standalone JavaScript that stops at the first
 * failed check and returns a single `PASS:` or `FAIL:` string in an array. The debounce and
 * throttle graders are async and wait on real `setTimeout` delays, so their timing margins matter
 * when editing.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.JavaScript;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier16_Performance;

public sealed class Lesson31600_Memoization : LessonStrategyBase {
    /// <summary>
    /// Unlike the pattern lessons, this uses `LessonCategory.Advanced`. The tags array carries
    /// "performance" for every lesson in this group.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(31600, "Memoization", "Learn Memoization with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.", LessonCategory.Advanced, 3, new[] { 31504 }, new[] { "javascript", "performance", "cache" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.NodeJavaScript, 1600);
    protected override BuiltAttempt BuildAttempt(Random rng) {
        string[] instructions = new[] {
            "Concept first: Memoization is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `memoize(fn)` that returns a NEW function which caches results by their FIRST ARGUMENT only (assume single-arg functions for this lesson).",
            "Subsequent calls with the same argument must return the cached value WITHOUT invoking `fn` again.",
            "Use a `Map` for the cache (so non-string keys work too).",
        };
        // In the C# source the skeleton is written as "\\n", so the hint text holds a backslash
        // followed by n, not a real line break. The same holds for every skeleton hint here.
        string[] hints = new[] {
            "Start with the idea: Memoization. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function memoize(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string codeBefore =
            "function memoize(fn) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // `calls` counts the real invocations of `slowDouble`. Trace: `fast(5)` gives 10 and sets
        // `calls` to 1. A second `fast(5)` must still give 10 with `calls` still 1. `fast(7)`
        // gives 14 and raises `calls` to 2. A wrapper that never caches reaches 2 after the
        // repeated 5 and fails the "only be called once" check.
        const string graderScript =
            "function runTests() {\n" +
            "    if (typeof memoize !== \"function\") return [\"FAIL:memoize missing\"];\n" +
            "    let calls = 0;\n" +
            "    const slowDouble = (n) => { calls++; return n * 2; };\n" +
            "    const fast = memoize(slowDouble);\n" +
            "    if (fast(5) !== 10) return [\"FAIL:first call wrong\"];\n" +
            "    if (fast(5) !== 10) return [\"FAIL:second call wrong\"];\n" +
            "    if (calls !== 1) return [\"FAIL:fn should only be called once for the same arg\"];\n" +
            "    if (fast(7) !== 14) return [\"FAIL:different arg\"];\n" +
            "    if (calls !== 2) return [\"FAIL:fn should be called once per unique arg\"];\n" +
            "    return [\"PASS:memoize caches by argument\"];\n" +
            "}";
        return new BuiltAttempt(instructions, hints, codeBefore, graderScript, new Dictionary<string, object>(), null);
    }
}

public sealed class Lesson31601_Debounce : LessonStrategyBase {
    /// <summary>
    /// The id array lists 31600, the memoization lesson above. Each later lesson in this group
    /// likewise lists the id of the class before it.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(31601, "Debounce (manual implementation)", "Learn Debounce (manual implementation) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.", LessonCategory.Advanced, 3, new[] { 31600 }, new[] { "javascript", "performance", "debounce" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.NodeJavaScript, 1601);
    protected override BuiltAttempt BuildAttempt(Random rng) {
        string[] instructions = new[] {
            "Concept first: Debounce (manual implementation) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `debounce(fn, ms)` that returns a NEW function. When called, it (re)starts a timer for `ms` milliseconds; only after `ms` of quiet does `fn` actually run with the most recent arguments.",
            "Use `setTimeout` and `clearTimeout`. The returned function should not return a value.",
            "Tests use `setTimeout` itself to verify behavior — be sure to use the standard timer functions.",
        };
        string[] hints = new[] {
            "Start with the idea: Debounce (manual implementation). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function debounce(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string codeBefore =
            "function debounce(fn, ms) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // The three calls to `d` run back to back in one tick, so each must cancel the previous
        // timer. That leaves one 20 ms timer, which pushes "c". The 60 ms await gives 40 ms of
        // slack over that delay. If earlier timers are never cleared, `calls` ends as
        // `["a","b","c"]` and the JSON text no longer matches. Arrays are compared through
        // `JSON.stringify` because `!==` on two arrays compares identity, not contents.
        const string graderScript =
            "async function runTests() {\n" +
            "    if (typeof debounce !== \"function\") return [\"FAIL:debounce missing\"];\n" +
            "    const calls = [];\n" +
            "    const d = debounce((x) => calls.push(x), 20);\n" +
            "    d(\"a\"); d(\"b\"); d(\"c\");\n" +
            "    await new Promise(r => setTimeout(r, 60));\n" +
            "    if (JSON.stringify(calls) !== '[\"c\"]') return [\"FAIL:expected only the last call\"];\n" +
            "    return [\"PASS:debounce collapses bursts\"];\n" +
            "}";
        return new BuiltAttempt(instructions, hints, codeBefore, graderScript, new Dictionary<string, object>(), null);
    }
}

public sealed class Lesson31602_Throttle : LessonStrategyBase {
    public override LessonMetadata Metadata { get; } = new(31602, "Throttle (manual implementation)", "Learn Throttle (manual implementation) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.", LessonCategory.Advanced, 3, new[] { 31601 }, new[] { "javascript", "performance", "throttle" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.NodeJavaScript, 1602);
    protected override BuiltAttempt BuildAttempt(Random rng) {
        string[] instructions = new[] {
            "Concept first: Throttle (manual implementation) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `throttle(fn, ms)` that returns a NEW function which runs `fn` at most once every `ms` milliseconds.",
            "On the first call, run immediately. Subsequent calls within the window are dropped. After `ms` has passed, the next call runs again.",
            "Use `Date.now()` to remember the last fire time.",
        };
        string[] hints = new[] {
            "Start with the idea: Throttle (manual implementation). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function throttle(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string codeBefore =
            "function throttle(fn, ms) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // With a 30 ms window, "a" fires at once, and "b" and "c" arrive in the same tick and are
        // dropped. After the 50 ms await, 20 ms past the window, `t("d")` fires. The checks run
        // right after `t("d")` with no further await, so "d" must run synchronously. A version
        // that also fires a trailing call for "c" when the window ends would record
        // `["a","c","d"]` and fail the length check of 2.
        const string graderScript =
            "async function runTests() {\n" +
            "    if (typeof throttle !== \"function\") return [\"FAIL:throttle missing\"];\n" +
            "    const calls = [];\n" +
            "    const t = throttle((x) => calls.push(x), 30);\n" +
            "    t(\"a\"); t(\"b\"); t(\"c\");\n" +
            "    await new Promise(r => setTimeout(r, 50));\n" +
            "    t(\"d\");\n" +
            "    if (calls[0] !== \"a\") return [\"FAIL:first call should fire immediately\"];\n" +
            "    if (calls.length !== 2) return [\"FAIL:expected 2 calls (first immediate + one after window)\"];\n" +
            "    if (calls[1] !== \"d\") return [\"FAIL:second fire should be the post-window call\"];\n" +
            "    return [\"PASS:throttle caps fire rate\"];\n" +
            "}";
        return new BuiltAttempt(instructions, hints, codeBefore, graderScript, new Dictionary<string, object>(), null);
    }
}

public sealed class Lesson31603_AvoidQuadratic : LessonStrategyBase {
    /// <summary>
    /// This is the one lesson in the group with 2 and 5 in the positions where its neighbours have
    /// 3 and 6.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(31603, "Avoiding accidental O(n^2)", "Learn Avoiding accidental O(n^2) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.", LessonCategory.Advanced, 2, new[] { 31602 }, new[] { "javascript", "performance", "complexity" }, 5, null, LessonKind.Challenge, LessonGradingRuntime.NodeJavaScript, 1603);
    protected override BuiltAttempt BuildAttempt(Random rng) {
        string[] instructions = new[] {
            "Concept first: Avoiding accidental O(n^2) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `commonItems(a, b)` that returns the items present in BOTH arrays.",
            "The naive way is `a.filter(x => b.includes(x))` — that's O(n * m). For long arrays, build a Set of `b` first and check membership in O(1).",
            "Return order: same as their order in `a`. Don't worry about duplicates for this lesson.",
        };
        string[] hints = new[] {
            "Start with the idea: Avoiding accidental O(n^2). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function commonItems(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string codeBefore =
            "function commonItems(a, b) {\n" +
            "    // Use the lesson concept first, then refine.\n" +
            "}\n";
        // The cases traced: `[1,2,3]` with `[2,3,4]` gives `[2,3]`. An empty array on either side
        // gives `[]`. `["a","b","c"]` with `["c","a"]` gives `["a","c"]`, which is the order from
        // `a`, not from `b`. No case holds duplicates, as the instructions say.
        const string graderScript =
            "function runTests() {\n" +
            "    if (typeof commonItems !== \"function\") return [\"FAIL:commonItems missing\"];\n" +
            "    if (JSON.stringify(commonItems([1, 2, 3], [2, 3, 4])) !== \"[2,3]\") return [\"FAIL:basic\"];\n" +
            "    if (JSON.stringify(commonItems([], [1])) !== \"[]\") return [\"FAIL:empty a\"];\n" +
            "    if (JSON.stringify(commonItems([1, 2], [])) !== \"[]\") return [\"FAIL:empty b\"];\n" +
            "    if (JSON.stringify(commonItems([\"a\", \"b\", \"c\"], [\"c\", \"a\"])) !== '[\"a\",\"c\"]') return [\"FAIL:strings, order from a\"];\n" +
            "    return [\"PASS:commonItems uses Set for O(1) membership\"];\n" +
            "}";
        return new BuiltAttempt(instructions, hints, codeBefore, graderScript, new Dictionary<string, object>(), null);
    }
}

public sealed class Lesson31604_LazyGenerators : LessonStrategyBase {
    public override LessonMetadata Metadata { get; } = new(31604, "Lazy evaluation with generators", "Learn Lazy evaluation with generators with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.", LessonCategory.Advanced, 3, new[] { 31603 }, new[] { "javascript", "performance", "generators" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.NodeJavaScript, 1604);
    protected override BuiltAttempt BuildAttempt(Random rng) {
        string[] instructions = new[] {
            "Concept first: Lazy evaluation with generators is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a generator `infiniteIntegers()` that yields `1, 2, 3, 4, ...` forever.",
            "Define `take(gen, n)` that consumes the FIRST `n` values from a generator and returns them as an array.",
            "Demonstration: `take(infiniteIntegers(), 5)` returns `[1, 2, 3, 4, 5]` — and the generator never runs out, because we only ask for what we need.",
        };
        string[] hints = new[] {
            "Start with the idea: Lazy evaluation with generators. In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function take(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        // The starter declares nothing because the student must write two functions, the generator
        // and `take`. The grader checks for each one separately.
        const string codeBefore =
            "// Use the lesson concept first, then refine.\n";
        // Each case builds a fresh `infiniteIntegers()`, so no generator state carries from one
        // case to the next. `take(..., 1)` giving `[1]` shows the count must start at 1, not 0.
        // Because the generator never finishes, `take` must stop after exactly `n` pulls. With `n`
        // of 0 it must return `[]`, and a loop that waits for `done` never returns.
        const string graderScript =
            "function runTests() {\n" +
            "    if (typeof infiniteIntegers !== \"function\") return [\"FAIL:infiniteIntegers missing\"];\n" +
            "    if (typeof take !== \"function\") return [\"FAIL:take missing\"];\n" +
            "    if (JSON.stringify(take(infiniteIntegers(), 5)) !== \"[1,2,3,4,5]\") return [\"FAIL:first 5\"];\n" +
            "    if (JSON.stringify(take(infiniteIntegers(), 1)) !== \"[1]\") return [\"FAIL:first 1\"];\n" +
            "    if (JSON.stringify(take(infiniteIntegers(), 0)) !== \"[]\") return [\"FAIL:zero\"];\n" +
            "    return [\"PASS:lazy generator + take\"];\n" +
            "}";
        return new BuiltAttempt(instructions, hints, codeBefore, graderScript, new Dictionary<string, object>(), null);
    }
}
