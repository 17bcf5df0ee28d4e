/*
 * Builds an exercise for a SumTo(n) method that totals 1..n with a for loop and returns 0 for n <=
 * 0. The test reflects over Solution and calls the method on fixed and random probes. It compares
 * each result with the closed-form triangular number.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier03_ControlFlow;

/// <summary>
/// Teaches <c>for</c> loops with init/condition/iterate for counting work (Tier 3).
/// </summary>
public sealed class Lesson305_ForLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 305,
        Title: "For Loop",
        Description: "Loops repeat work without copy-pasting code. A `for` loop is ideal when you know how many times to run — like adding 1 through N.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: new[] { 301 },
        Tags: new[] { "for-loop", "iteration" },
        EstimatedMinutes: 7,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // n1 comes from 3..14 and n2 from 15..29, so one random probe is small and one larger. The
        // largest expected sum is 29 * 30 / 2 = 435, well within int.
        var n1 = rng.Next(3, 15);
        var n2 = rng.Next(15, 30);
        var instructions = new[]
        {
            "A `for` loop runs a counter from a start to an end — perfect for summing 1..n.",
            "Write a public method: `public int SumTo(int n)`",
            "Return the sum of the integers `1 + 2 + ... + n` using a `for` loop.",
            "For `n <= 0`, return `0`."
        };

        var hints = new[]
        {
            "Keep a running total: start at 0, add each integer from 1 up through n.",
            "Use `for` with init, condition, and increment — loop while `i <= n`.",
            "Shape: `for (int i = ___; i <= n; i++) sum += i;` — guard `n <= 0` with an early return of 0."
        };

        var starter = """
                      public int SumTo(int n)
                      {
                          int sum = 0;
                          // for-loop: add 1 through n (return 0 when n <= 0)
                          return sum;
                      }
                      """;

        // The expected value uses p * (p + 1) / 2 instead of a loop, giving a check independent of
        // the learner's approach; for p = 5 that is 15. Probe 0 exercises the n <= 0 rule and 1
        // the single-term case. The is int pattern rejects a null or non-int return.
        var testCore = $$"""
        var method = typeof(Solution).GetMethod("SumTo");
        if (method == null) { results.Add("FAIL: method 'SumTo' not found"); return results.ToArray(); }
        int[] probes = { 0, 1, 5, {{n1}}, {{n2}} };
        foreach (var p in probes)
        {
            var expected = p <= 0 ? 0 : p * (p + 1) / 2;
            var actual = method.Invoke(s, new object[] { p });
            if (actual is int iv && iv == expected) results.Add("PASS: SumTo(" + p + ") == " + expected);
            else results.Add("FAIL: SumTo(" + p + ") expected " + expected + " but got " + actual);
        }
        """;

        var test = WrapTestBody(testCore);

        // Records the two random probes whose values were written into the test text.
        var locals = new Dictionary<string, object?> { ["n1"] = n1, ["n2"] = n2 };
        return new BuiltAttempt(instructions, hints, starter, test, locals);
    }
}
