/*
 * Builds an exercise for a Sum(int[] items) method that totals an array with foreach and returns 0
 * for null or empty input. BuildAttempt draws a random array, computes its sum with LINQ and
 * writes the array into the test as a literal initializer. The test checks that seeded case, an
 * empty array and a null argument, in that order.
 */
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier03_ControlFlow;

/// <summary>
/// Teaches <c>foreach</c> over an array to process each element in order (Tier 3).
/// </summary>
public sealed class Lesson307_Foreach : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 307,
        Title: "Foreach Loop",
        Description: "`foreach` walks every item in an array or list without managing an index. Summing a collection is the go-to pattern you'll use constantly.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: new[] { 305 },
        Tags: new[] { "foreach", "iteration", "arrays" },
        EstimatedMinutes: 6,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The length is 4..7 and each element is 1..49, so the sum is at most 7 * 49 = 343.
        var items = Enumerable.Range(0, rng.Next(4, 8)).Select(_ => rng.Next(1, 50)).ToArray();
        var expected = items.Sum();

        var instructions = new[]
        {
            "`foreach` visits each element in order — simpler than a `for` when you don't need the index.",
            "Write a public method: `public int Sum(int[] items)`",
            "Use a `foreach` loop to add every element, then return the total.",
            "For a `null` or empty array, return `0`."
        };

        var hints = new[]
        {
            "`foreach` reads each element into a loop variable — you add it to a running total.",
            "Handle `null` and empty arrays before looping; both should return 0 without throwing.",
            "Shape: `if (items == null) return 0;` then `foreach (var x in items) total += x;`"
        };

        var starter = """
                      public int Sum(int[] items)
                      {
                          int total = 0;
                          // guard null, then foreach to accumulate
                          return total;
                      }
                      """;

        // Joining with ", " yields text that drops straight into a C# array initializer; items 3,
        // 10, 7 become "3, 10, 7" with expected 20.
        var seededLiteral = string.Join(", ", items);

        // Only the null case is wrapped in try, because a learner method that dereferences null
        // throws inside Invoke, which rethrows it wrapped. The catch reports the inner exception's
        // message when present and otherwise the outer one, so a failure becomes a FAIL entry
        // instead of ending the test.
        var testCore = $$"""
        var method = typeof(Solution).GetMethod("Sum");
        if (method == null) { results.Add("FAIL: method 'Sum' not found"); return results.ToArray(); }
        var seeded = new int[] { {{seededLiteral}} };
        var seededExpected = {{expected}};
        var seededActual = method.Invoke(s, new object[] { seeded });
        if (seededActual is int v && v == seededExpected) results.Add("PASS: Sum(seeded) == " + seededExpected);
        else results.Add("FAIL: Sum(seeded) expected " + seededExpected + " but got " + seededActual);

        var emptyActual = method.Invoke(s, new object[] { Array.Empty<int>() });
        if (emptyActual is int e && e == 0) results.Add("PASS: Sum(empty) == 0");
        else results.Add("FAIL: Sum(empty) expected 0 but got " + emptyActual);

        try
        {
            var nullActual = method.Invoke(s, new object[] { (int[]?)null! });
            if (nullActual is int n && n == 0) results.Add("PASS: Sum(null) == 0");
            else results.Add("FAIL: Sum(null) expected 0 but got " + nullActual);
        }
        catch (Exception ex)
        {
            results.Add("FAIL: Sum(null) threw " + (ex.InnerException?.Message ?? ex.Message));
        }
        """;

        var test = WrapTestBody(testCore);
        // Stores the drawn array under data and its sum under expected. The test reads neither,
        // since both are already written into its text.
        var locals = new Dictionary<string, object?>
        {
            ["data"] = items,
            ["expected"] = expected
        };

        return new BuiltAttempt(instructions, hints, starter, test, locals);
    }
}
