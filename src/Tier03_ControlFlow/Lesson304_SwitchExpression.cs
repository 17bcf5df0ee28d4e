/*
 * Builds an exercise asking for DayNameExpr, the same weekday mapping written as a switch
 * expression. The starter already contains the switch skeleton with a discard arm returning
 * "Unknown", so the learner only adds the numbered arms. The test locates the method on Solution
 * by reflection and checks a fixed set of inputs.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier03_ControlFlow;

/// <summary>
/// Teaches C# 8 <c>switch</c> expressions as a concise value-returning form (Tier 3).
/// </summary>
public sealed class Lesson304_SwitchExpression : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 304,
        Title: "Switch Expression (C# 8+)",
        Description: "Switch expressions are the modern shorthand: same day mapping, less boilerplate. You'll see `=>` arms instead of `case` blocks — handy in real C# codebases.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 3,
        Prerequisites: new[] { 303 },
        Tags: new[] { "switch-expression", "modern" },
        EstimatedMinutes: 6,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // probe is drawn from 1..7 and stored in locals.
        var probe = rng.Next(1, 8);
        var instructions = new[]
        {
            "A switch *expression* produces a value directly — `value switch { pattern => result }`.",
            "Write a public method: `public string DayNameExpr(int dayNum)`",
            "Return the same mapping as before (`1`-`7` -> Monday..Sunday, else `\"Unknown\"`), using a `switch` expression.",
            "The `switch` expression form: `return dayNum switch { 1 => \"Monday\", ... _ => \"Unknown\" };`"
        };

        var hints = new[]
        {
            "Switch expressions use `=>` arms and evaluate to a single value — no `break` needed.",
            "Put `dayNum switch {` inside `return`, one arm per day number, plus `_` for unknown.",
            "Shape: `return dayNum switch { ___ => \"___\", ... _ => \"___\" };`"
        };

        // As given, the starter is valid C# and returns "Unknown" for every input. It therefore
        // passes only the fallback check until the weekday arms are added.
        var starter = """
                      public string DayNameExpr(int dayNum)
                      {
                          return dayNum switch
                          {
                              // your arms here
                              _ => "Unknown",
                          };
                      }
                      """;

        // This test text is a plain raw string, not interpolated, so every run checks the same
        // eight inputs: 1..7 plus 9 for the discard arm. probes and expected are paired by index
        // and must stay aligned. A missing method ends the test early after one FAIL entry. A
        // non-string return becomes null through as and fails the comparison.
        var testCore = """
        var method = typeof(Solution).GetMethod("DayNameExpr");
        if (method == null) { results.Add("FAIL: method 'DayNameExpr' not found"); return results.ToArray(); }
        int[] probes = { 1, 2, 3, 4, 5, 6, 7, 9 };
        string[] expected = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday", "Unknown" };
        for (int i = 0; i < probes.Length; i++)
        {
            var actual = method.Invoke(s, new object[] { probes[i] }) as string;
            if (actual == expected[i]) results.Add("PASS: DayNameExpr(" + probes[i] + ") == \"" + expected[i] + "\"");
            else results.Add("FAIL: DayNameExpr(" + probes[i] + ") expected \"" + expected[i] + "\" but got \"" + actual + "\"");
        }
        """;

        var test = WrapTestBody(testCore);

        var locals = new Dictionary<string, object?>
        {
            ["probe"] = probe
        };

        return new BuiltAttempt(instructions, hints, starter, test, locals);
    }
}
