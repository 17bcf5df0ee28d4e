/*
 * Defines four Python lessons on asyncio. Each pairs a metadata record with a BuildAttempt
 * override that returns instructions, hints, a starter stub and a grading script. The metadata
 * lists chain the lessons in sequence: 21500 names 21402, and each later lesson names the one
 * before it. Every script drives the learner's coroutine from synchronous code with `asyncio.run`,
 * which creates and closes its own event loop per call, and returns on the first `FAIL:` line.
 * Helper coroutines a lesson relies on, such as `slow`, `yields` and `boom`, are defined inside
 * the grading script next to `run_tests()`.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier15_Async;

// Tier 15: async/await.

public sealed class Lesson21500_CoroutineBasics : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21402, the typing.Optional lesson; 1500 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21500, "Coroutine Basics (async def)", "Build confidence with Coroutine Basics (async def) through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Async, 3, (IReadOnlyList<int>)new[] { 21402 }, (IReadOnlyList<string>)new[] { "python", "async", "coroutine" }, 7, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1500, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// The test calls `hello()` once and checks the result with `asyncio.iscoroutine` before
    /// running it. A plain `def` returning 'hi' therefore fails at that check even though its value
    /// is right. The same object is then handed to `asyncio.run` rather than calling `hello()`
    /// again.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: Coroutine Basics (async def) is today's core idea. Async functions are for work that may need to wait without blocking everything else.",
            "Define an `async def hello()` that returns the string `\"hi\"`.",
            "Tests will await it via `asyncio.run(hello())`."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Use `async def`, not plain `def`.",
            "Inside the function, return the string `\"hi\"`.",
            "Calling `hello()` creates a coroutine; awaiting/running it produces the returned value."
        },
        CodeTemplate: @"async def hello():
    pass
",
        TestCode: @"import asyncio
def run_tests():
    results = []
    if 'hello' not in globals() or not callable(hello):
        results.append(""FAIL:hello() not defined"")
        return results
    coro = hello()
    if not asyncio.iscoroutine(coro):
        results.append(""FAIL:hello() must be an async function, so calling it returns a coroutine"")
        return results
    got = asyncio.run(coro)
    if got != 'hi':
        results.append(""FAIL:awaiting hello() expected 'hi', got "" + repr(got))
        return results
    results.append(""PASS:hello is an awaitable returning 'hi'"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches awaiting inside an `async def`; its test runs the learner's coroutine twice, each time
/// through its own `asyncio.run` call.
/// </summary>
public sealed class Lesson21501_AsyncAwait : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21500; 1501 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21501, "async / await", "Build confidence with async / await through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Async, 3, (IReadOnlyList<int>)new[] { 21500 }, (IReadOnlyList<string>)new[] { "python", "async", "await" }, 7, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1501, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// Worked values checked by the tests: double_then_add(5) = 5 * 2 + 1 = 11, and
    /// double_then_add(0) = 0 * 2 + 1 = 1.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: async / await is today's core idea. `await` is how an async function pauses until another coroutine finishes.",
            "Define `async def double_then_add(x)` that:",
            "1. Awaits `asyncio.sleep(0)` (no-op delay).",
            "2. Returns `x * 2 + 1`."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Inside `async def`, use `await` on every coroutine you call.",
            "`asyncio.sleep(0)` yields control without a real delay.",
            "After the await line, return `x * 2 + 1`."
        },
        CodeTemplate: @"import asyncio

async def double_then_add(x):
    pass
",
        TestCode: @"import asyncio
def run_tests():
    results = []
    if 'double_then_add' not in globals() or not callable(double_then_add):
        results.append(""FAIL:double_then_add() not defined"")
        return results
    got = asyncio.run(double_then_add(5))
    if got != 11:
        results.append(""FAIL:double_then_add(5) expected 11; await sleep then return x * 2 + 1, got "" + repr(got))
        return results
    if asyncio.run(double_then_add(0)) != 1:
        results.append(""FAIL:double_then_add(0) expected 1"")
        return results
    results.append(""PASS:async/await flow correct"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches running several coroutines together with `asyncio.gather` and collecting their results
/// in input order.
/// </summary>
public sealed class Lesson21502_AsyncioGather : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21501; 1502 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21502, "asyncio.gather (Concurrent Awaits)", "Build confidence with asyncio.gather (Concurrent Awaits) through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Async, 3, (IReadOnlyList<int>)new[] { 21501 }, (IReadOnlyList<string>)new[] { "python", "async", "gather" }, 8, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1502, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// The `slow` helper named in the instructions is defined at the top of TestCode, not in the
    /// stub. The learner's `gather_all` reaches it through the shared global namespace that the
    /// `globals()` check already relies on. Traced: [1, 2, 3] must give [1, 2, 3]. Because `gather`
    /// results come back as a list, the comparison with a list literal holds, whereas a tuple would
    /// not equal it. The empty case calls `asyncio.gather()` with no arguments, which still
    /// completes with [].
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: asyncio.gather (Concurrent Awaits) is today's core idea. `asyncio.gather` starts several awaitable jobs and then waits for all of them.",
            "Given an async helper `slow(value)` (provided by harness) that returns the value after `await asyncio.sleep(0)`.",
            "Define `async def gather_all(values)` that awaits `slow(v)` for every `v` in `values` **concurrently** with `asyncio.gather` and returns the list of results in the same order."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. `asyncio.gather(*coros)` takes coroutines as separate positional arguments and runs them concurrently, returning their results as a list in the same order.",
            "Use the `*` unpacking operator to turn `[slow(v) for v in values]` into individual arguments.",
            "Don't forget to `await` the call."
        },
        CodeTemplate: @"import asyncio

async def gather_all(values):
    pass
",
        TestCode: @"import asyncio
async def slow(v):
    await asyncio.sleep(0)
    return v

def run_tests():
    results = []
    if 'gather_all' not in globals() or not callable(gather_all):
        results.append(""FAIL:gather_all() not defined"")
        return results
    got = asyncio.run(gather_all([1, 2, 3]))
    if got != [1, 2, 3]:
        results.append(""FAIL:gather_all([1,2,3]) expected [1,2,3]; gather preserves result order, got "" + repr(got))
        return results
    if asyncio.run(gather_all([])) != []:
        results.append(""FAIL:empty input should return an empty list""); return results
    results.append(""PASS:gather_all returns concurrently-awaited values"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches catching `asyncio.CancelledError` around an awaited coroutine and turning it into a
/// plain result.
/// </summary>
public sealed class Lesson21503_CancelAsyncio : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21502; 1503 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21503, "Cancellation in asyncio", "Build confidence with Cancellation in asyncio through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Async, 3, (IReadOnlyList<int>)new[] { 21502 }, (IReadOnlyList<string>)new[] { "python", "async", "cancellation" }, 9, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1503, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// TestCode supplies two coroutines. `yields(5)` sleeps once and returns 5, which must pass
    /// through unchanged. `boom()` raises `CancelledError` directly, which `cancel_safe` must turn
    /// into 'cancelled'. Raising it inside the coroutine exercises the except path without creating
    /// or cancelling a task. `CancelledError` derives from `BaseException` in current Python, so an
    /// `except Exception` clause would not catch it; the hint asks for the specific exception for
    /// that reason.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: Cancellation in asyncio is today's core idea. Cancellation is how async code says 'stop waiting for this task.' Sometimes you convert that signal into a friendly result.",
            "Define `async def cancel_safe(coro)` that awaits `coro` but, if it raises `asyncio.CancelledError`, returns the string `\"cancelled\"` instead of propagating.",
            "Otherwise return whatever `coro` returns."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Wrap the `await coro` in a `try:` block, then catch `asyncio.CancelledError` in an `except:` block and return the sentinel string from there.",
            "Be specific in the except clause — never catch bare `Exception` or use a bare `except:`."
        },
        CodeTemplate: @"import asyncio

async def cancel_safe(coro):
    pass
",
        TestCode: @"import asyncio
async def yields(v):
    await asyncio.sleep(0)
    return v

async def boom():
    raise asyncio.CancelledError()

def run_tests():
    results = []
    if 'cancel_safe' not in globals() or not callable(cancel_safe):
        results.append(""FAIL:cancel_safe() not defined"")
        return results
    if asyncio.run(cancel_safe(yields(5))) != 5:
        results.append(""FAIL:happy path should return the coroutine result 5""); return results
    if asyncio.run(cancel_safe(boom())) != 'cancelled':
        results.append(""FAIL:cancellation should return the sentinel string 'cancelled'"")
        return results
    results.append(""PASS:cancel_safe handles CancelledError"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}
