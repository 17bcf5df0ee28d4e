/*
 * Builds an exercise for CountDown(n), which returns n, n-1, ..., 0 in an int array filled by a
 * while loop, or an empty array when n is negative. The test builds each expected array itself. It
 * then invokes the learner's method through reflection and compares the two element by element.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier03_ControlFlow;

/// <summary>
/// Teaches <c>while</c> loops that stop when a condition becomes false (Tier 3).
/// </summary>
public sealed class Lesson306_WhileLoop : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 306,
        Title: "While Loop",
        Description: "A `while` loop keeps going until a condition fails — great for countdowns and fill-until-done tasks. Here you'll pack n..0 into an array slot by slot.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: new[] { 305 },
        Tags: new[] { "while-loop", "iteration" },
        EstimatedMinutes: 7,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // n is 3..9 and becomes the fourth probe, giving arrays of 4 to 10 elements.
        var n = rng.Next(3, 10);
        var instructions = new[]
        {
            "`while` repeats as long as the condition stays true — you update counters inside the body.",
            "Write a public method: `public int[] CountDown(int n)`.",
            "Return an `int[]` containing `n, n-1, n-2, ..., 0` filled in by a `while` loop.",
            "For `n < 0`, return an empty array (`Array.Empty<int>()`).",
            "Use only an `int[]` here — `List<T>` shows up in Tier 5 once we've properly introduced it."
        };

        var hints = new[]
        {
            "Allocate the array first: `var result = new int[n + 1];` (one slot per number from `n` down to `0`).",
            "Track an index variable that grows from `0` upward and a value variable that shrinks from `n` downward — the while loop stops when the value falls below `0`.",
            "Don't forget the negative-input guard *before* you size the array, or `new int[n + 1]` will throw."
        };

        // The starter already returns early for negative n, so any sizing the learner adds comes
        // after that guard, as the third hint requires.
        var starter = """
                      public int[] CountDown(int n)
                      {
                          if (n < 0) return Array.Empty<int>();
                          // size the array, then fill it with a while loop
                          return Array.Empty<int>();
                      }
                      """;

        // Probes cover a negative input, the single-element case 0, a fixed 3 and the random n.
        // For p = 3 the loop fills indices 0..3 with 3 - i, giving [3,2,1,0]; for p = -1 the
        // expected array is empty. as int[] turns a wrong return type into null, which fails the
        // check and prints as null in the message.
        var testCore = $$"""
        var method = typeof(Solution).GetMethod("CountDown");
        if (method == null) { results.Add("FAIL: method 'CountDown' not found"); return results.ToArray(); }
        int[] probes = { -1, 0, 3, {{n}} };
        foreach (var p in probes)
        {
            int[] expected;
            if (p < 0) expected = Array.Empty<int>();
            else
            {
                expected = new int[p + 1];
                for (int i = 0; i <= p; i++) expected[i] = p - i;
            }
            var actual = method.Invoke(s, new object[] { p }) as int[];
            if (actual != null && actual.Length == expected.Length && actual.SequenceEqual(expected))
                results.Add("PASS: CountDown(" + p + ") sequence matches");
            else
                results.Add("FAIL: CountDown(" + p + ") expected [" + string.Join(",", expected) + "] but got [" + (actual == null ? "null" : string.Join(",", actual)) + "]");
        }
        """;

        var test = WrapTestBody(testCore);
        // Keeps the random probe alongside the attempt.
        var locals = new Dictionary<string, object?> { ["n"] = n };
        return new BuiltAttempt(instructions, hints, starter, test, locals);
    }
}
