/*
 * Defines three async lessons whose test scripts call the learner's method through reflection and
 * cast the returned object to Task<int> or Task<string>. Each script then blocks on
 * GetAwaiter().GetResult() to read the outcome before adding PASS or FAIL lines to `results`. A
 * method that returns any other type fails the cast and ends the script early. The two sum lessons
 * draw their inputs from rng, compute the expected answer in this code, and bake both into the
 * test text. The cancellation lesson uses no random values and instead passes a token that is
 * already cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier15_Async
{
    /// <summary>
    /// Tier 15: async / await — keep work going without freezing; wait for many tasks; support cancellation.
    /// </summary>

    public sealed class Lesson1501_AsyncAwait : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1501,
                Title: "async / await",
                Description: "`async` and `await` let your app breathe — the UI keeps responding while slow work finishes in the background.",
                Category: LessonCategory.Async,
                Difficulty: 5,
                Prerequisites: new[] { 1500 },
                Tags: new[] { "async", "await" },
                EstimatedMinutes: 9);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Imagine fetching data from the internet — you don't want the whole app to freeze. `await` pauses **your method**, not the whole program.",
                "Write `public async Task<int> SumAsync(int a, int b)`.",
                "`await Task.Delay(1);` to simulate waiting, then `return a + b;`.",
                "Mark the method `async` and return `Task<int>`.",
            };
            var code = new[]
            {
                "Both pieces required: async on the method, Task<int> as the return type.",
                "await Task.Delay(___) yields the thread during the wait — unlike Thread.Sleep.",
                "After the await completes, return the sum of a and b.",
            };

            // The starter already carries async and Task<int>, so it compiles (an async method
            // without await only draws a warning). It returns a completed task of 0, which fails
            // the sum check.
            const string starter =
                "public async Task<int> SumAsync(int a, int b)\n{\n" +
                "    // await = pause here without freezing the app; then continue\n" +
                "    return 0;\n" +
                "}";

            // Both operands are 5 to 49, so the expected sum is 10 to 98. For a = 12 and b = 30,
            // the emitted call is `method.Invoke(s, new object?[] { 12, 30 })` and the check
            // expects 42.
            int a = rng.Next(5, 50);
            int b = rng.Next(5, 50);

            // `as Task<int>` yields null for any other return type, which ends the script with a
            // single FAIL. GetResult then blocks until the task finishes, so the learner's delay
            // is waited out before the comparison.
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"SumAsync\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'SumAsync' not found\"); return results.ToArray(); }\n" +
                $"var task = method.Invoke(s, new object?[] {{ {a}, {b} }}) as System.Threading.Tasks.Task<int>;\n" +
                "if (task == null) { results.Add(\"FAIL: SumAsync did not return Task<int>\"); return results.ToArray(); }\n" +
                "var actual = task.GetAwaiter().GetResult();\n" +
                $"if (actual == {a + b}) results.Add(\"PASS: SumAsync({a},{b}) returned {a + b}\");\n" +
                $"else results.Add(\"FAIL: SumAsync({a},{b}) expected {a + b} got \" + actual);");

            // Stores both operands under "a" and "b" alongside the test.
            var probe = new Dictionary<string, object> { ["a"] = a, ["b"] = b };

            return new BuiltAttempt(hints, code, starter, tests, probe);
        }
    }

    public sealed class Lesson1502_WhenAll : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1502,
                Title: "Task.WhenAll",
                Description: "Run several tasks in parallel and gather every result with WhenAll — the fan-out / fan-in pattern real apps use.",
                Category: LessonCategory.Async,
                Difficulty: 5,
                Prerequisites: new[] { 1501 },
                Tags: new[] { "async", "whenall", "concurrency" },
                EstimatedMinutes: 10);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Multiple downloads at once? Start every task (fan-out), wait for all (fan-in), then combine results.",
                "Write `public async Task<int> SumAll(int[] values)`.",
                "Fan-out: wrap each value in `Task.FromResult(v)`.",
                "Fan-in: `await Task.WhenAll(...)`, then sum the returned array.",
            };
            var code = new[]
            {
                "Build tasks: `values.Select(v => Task.FromResult(v)).ToArray()`",
                "Await: `var results = await Task.WhenAll(___);`",
                "Finish: `return results.Sum();`",
            };

            const string starter =
                "public async Task<int> SumAll(int[] values)\n{\n" +
                "    // fan-out → WhenAll → fan-in → sum\n" +
                "    return 0;\n" +
                "}";

            // ToArray fixes the five draws (each 1 to 29) once. Without it, the lazy Select would
            // draw new numbers each time data was enumerated, and the Sum, the Join and the stored
            // array would disagree. For data {3, 12, 7, 20, 1}, expected is 43 and literal is "3,
            // 12, 7, 20, 1", which the test turns into `new int[] { 3, 12, 7, 20, 1 }`.
            int[] data = Enumerable.Range(0, 5).Select(_ => rng.Next(1, 30)).ToArray();
            int expected = data.Sum();
            string literal = string.Join(", ", data);

            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"SumAll\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'SumAll' not found\"); return results.ToArray(); }\n" +
                $"var input = new int[] {{ {literal} }};\n" +
                "var task = method.Invoke(s, new object?[] { input }) as System.Threading.Tasks.Task<int>;\n" +
                "if (task == null) { results.Add(\"FAIL: SumAll did not return Task<int>\"); return results.ToArray(); }\n" +
                "var actual = task.GetAwaiter().GetResult();\n" +
                $"if (actual == {expected}) results.Add(\"PASS: SumAll == {expected}\");\n" +
                $"else results.Add(\"FAIL: SumAll expected {expected} got \" + actual);");

            // Keeps both the drawn array and its precomputed sum alongside the test.
            var probe = new Dictionary<string, object>
            {
                ["data"] = data,
                ["expected"] = expected,
            };

            return new BuiltAttempt(hints, code, starter, tests, probe);
        }
    }

    public sealed class Lesson1503_Cancellation : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1503,
                Title: "Cancellation Tokens",
                Description: "When the user clicks Cancel, your async method should stop cooperatively — CancellationToken is how they signal you.",
                Category: LessonCategory.Async,
                Difficulty: 5,
                Prerequisites: new[] { 1501 },
                Tags: new[] { "async", "cancellation" },
                EstimatedMinutes: 10);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Long-running work should respect a cancel button — check the token early and often.",
                "Write `public async Task<string> DoWorkAsync(CancellationToken token)`.",
                "Call `token.ThrowIfCancellationRequested()` before doing work.",
                "If still running, `await Task.Delay(1, token)` and return `\"done\"`.",
            };
            var code = new[]
            {
                "First line of defense: `token.ThrowIfCancellationRequested()` — throws if the user cancelled.",
                "Pass the same `token` into `Task.Delay(1, ___)` so the wait itself can be interrupted.",
                "Happy path returns the string `\"___\"`.",
            };

            // The starter returns an empty string without checking the token. The happy path
            // therefore fails on the value, and the cancelled call completes normally and adds the
            // "should have thrown" FAIL.
            const string starter =
                "public async Task<string> DoWorkAsync(System.Threading.CancellationToken token)\n{\n" +
                "    // check token before and during async work — like listening for Cancel\n" +
                "    return \"\";\n" +
                "}";

            // The happy path passes CancellationToken.None, which can never be cancelled. The
            // second call gets a token that is cancelled before the method runs, so a correct
            // method's task ends in OperationCanceledException, which GetResult rethrows. The
            // specific catch must come before catch (Exception), since the reverse order does not
            // compile. The general catch reports any other exception type by name.
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"DoWorkAsync\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'DoWorkAsync' not found\"); return results.ToArray(); }\n" +
                "\n" +
                "// Happy path\n" +
                "var ok = method.Invoke(s, new object?[] { System.Threading.CancellationToken.None }) as System.Threading.Tasks.Task<string>;\n" +
                "if (ok == null) { results.Add(\"FAIL: DoWorkAsync did not return Task<string>\"); return results.ToArray(); }\n" +
                "if (ok.GetAwaiter().GetResult() == \"done\") results.Add(\"PASS: returns 'done' when not cancelled\");\n" +
                "else results.Add(\"FAIL: expected 'done' on happy path\");\n" +
                "\n" +
                "// Cancelled path\n" +
                "using var cts = new System.Threading.CancellationTokenSource();\n" +
                "cts.Cancel();\n" +
                "var cancelled = method.Invoke(s, new object?[] { cts.Token }) as System.Threading.Tasks.Task<string>;\n" +
                "if (cancelled == null) { results.Add(\"FAIL: DoWorkAsync did not return Task<string> when cancelled\"); return results.ToArray(); }\n" +
                "try\n" +
                "{\n" +
                "    cancelled.GetAwaiter().GetResult();\n" +
                "    results.Add(\"FAIL: cancelled call should have thrown OperationCanceledException\");\n" +
                "}\n" +
                "catch (OperationCanceledException)\n" +
                "{\n" +
                "    results.Add(\"PASS: cancelled call threw OperationCanceledException\");\n" +
                "}\n" +
                "catch (Exception ex)\n" +
                "{\n" +
                "    results.Add(\"FAIL: cancelled call threw wrong exception: \" + ex.GetType().Name);\n" +
                "}");

            // No random values are used, so the probe dictionary is empty.
            return new BuiltAttempt(hints, code, starter, tests, new Dictionary<string, object>());
        }
    }
}
