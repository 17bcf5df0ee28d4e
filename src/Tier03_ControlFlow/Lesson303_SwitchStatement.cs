/*
 * Builds an exercise in which the learner writes a DayName method mapping 1..7 to weekday names
 * and anything else to "Unknown". The generated test finds the method on Solution by reflection.
 * It invokes the method on a fixed probe list plus one random day and compares each return value
 * against a parallel expected array.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier03_ControlFlow;

/// <summary>
/// Teaches classic <c>switch</c> statements for many-option decisions (Tier 3).
/// </summary>
public sealed class Lesson303_SwitchStatement : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 303,
        Title: "Switch Statement",
        Description: "When you match one value against many fixed options, `switch` is clearer than a long if-chain. Day numbers are a perfect practice case.",
        Category: LessonCategory.ControlFlow,
        Difficulty: 2,
        Prerequisites: new[] { 302 },
        Tags: new[] { "switch", "control-flow" },
        EstimatedMinutes: 7,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next(1, 8) yields 1..7, which is also a valid index into the lookup array built in the
        // test text.
        var probe = rng.Next(1, 8); // 1..7
        var instructions = new[]
        {
            "`switch` compares one value to many `case` labels — great when options are fixed (1–7, not a range).",
            "Write a public method: `public string DayName(int dayNum)`",
            "Use a `switch` statement to return: `1` -> `\"Monday\"`, `2` -> `\"Tuesday\"`, `3` -> `\"Wednesday\"`, `4` -> `\"Thursday\"`, `5` -> `\"Friday\"`, `6` -> `\"Saturday\"`, `7` -> `\"Sunday\"`.",
            "For any other number, return `\"Unknown\"`."
        };

        var hints = new[]
        {
            "Each `case` matches one integer; `default` catches anything that isn't 1–7.",
            "Inside `switch (dayNum) { }`, each arm should `return` the day name (or `\"Unknown\"`).",
            "Shape: `switch (dayNum) { case ___: return \"___\"; ... default: return \"___\"; }`"
        };

        var starter = """
                      public string DayName(int dayNum)
                      {
                          // switch on dayNum: cases 1–7, default Unknown
                          return "";
                      }
                      """;

        // In the $$ raw string, single braces stay literal C# while {{probe}} is substituted. The
        // inline lookup puts "Unknown" at index 0 so indices 1..7 line up with day numbers; probe
        // 3 selects "Wednesday" as the tenth expected entry. Probes 0 and 8 hit the default branch
        // on both sides of the range. probes and expected are paired by index, so they must stay
        // equal in length and order.
        var testCore = $$"""
        var method = typeof(Solution).GetMethod("DayName");
        if (method == null) { results.Add("FAIL: method 'DayName' not found"); return results.ToArray(); }
        int[] probes = { 1, 2, 3, 4, 5, 6, 7, 0, 8, {{probe}} };
        string[] expected = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday", "Unknown", "Unknown", new[] { "Unknown", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" }[{{probe}}] };
        for (int i = 0; i < probes.Length; i++)
        {
            var actual = method.Invoke(s, new object[] { probes[i] }) as string;
            if (actual == expected[i]) results.Add("PASS: DayName(" + probes[i] + ") == \"" + expected[i] + "\"");
            else results.Add("FAIL: DayName(" + probes[i] + ") expected \"" + expected[i] + "\" but got \"" + actual + "\"");
        }
        """;

        // This lesson inspects a method rather than captured locals, so it uses WrapTestBody and
        // passes no CapturedLocals.
        var test = WrapTestBody(testCore);

        var locals = new Dictionary<string, object?>
        {
            ["probe"] = probe
        };

        return new BuiltAttempt(instructions, hints, starter, test, locals);
    }
}
