using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Lesson 102 — Print Two Lines.
///
/// Learning objective
/// ------------------
/// Order statements from top to bottom and see how Console.WriteLine adds new lines.
///
/// Pedagogy
/// --------
/// This is the first lesson to test **multi-line stdout**, so we capture Console.Out with
/// a StringWriter and split by '\n' instead of only comparing TrimEnd on a single line.
///
/// Second-Order Thinking
/// ---------------------
///   * Wrong order is a logic bug — the program runs top to bottom; reorder lines to fix.
///   * Using + to join both messages with one WriteLine is another valid approach, but
///     teaching two calls first aligns with how students think about sequence.
/// </summary>
public sealed class Lesson102_PrintTwoLines : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 102,
        Title: "Print Two Lines",
        Description: "Programs run line by line, top to bottom. Practice printing two messages in the right order.",
        Category: LessonCategory.Output,
        Difficulty: 1,
        Prerequisites: new[] { 101 },
        Tags: new[] { "output", "console", "beginner" },
        EstimatedMinutes: 6, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var first = Pick(rng, LessonStrategyBase.CommonGreetings);
        // first and second come from different pools, so the two expected lines can never be
        // identical. This keeps a wrong order detectable.
        var second = Pick(rng, LessonStrategyBase.CommonPlaces);
        var expEsc1 = EscapeCs(first);
        var expEsc2 = EscapeCs(second);

        var instructions = new[]
        {
            "C# runs your statements in the order you write them — first line of code runs first, then the next.",
            "Print `" + first + "` on the first line.",
            "Then print `" + second + "` on the second line.",
            "Each `Console.WriteLine` automatically starts a new line after it prints."
        };

        var hints = new[]
        {
            "You need two separate `Console.WriteLine` calls — one for each line of output.",
            "Put the first print above the second; the computer never skips ahead on its own.",
            "Skeleton: `Console.WriteLine(\"___\");` then another `Console.WriteLine(\"___\");` on the next line."
        };

        var buggySnippet = @"// First line, then second line — two WriteLine calls in order.
";

        var inner = $$"""
var sw = new System.IO.StringWriter();
var orig = Console.Out;
Console.SetOut(sw);
try
{
    s.Run();
}
catch (Exception ex)
{
    Console.SetOut(orig);
    results.Add("ERROR: your code threw '" + (ex.InnerException?.Message ?? ex.Message) + "'");
    return results.ToArray();
}
finally
{
    Console.SetOut(orig);
}
var raw = sw.ToString();
var lines = raw.Replace("\r\n", "\n").Split('\n');
// Trim trailing empty line from WriteLine
if (lines.Length > 0 && lines[lines.Length - 1] == "") Array.Resize(ref lines, lines.Length - 1);
if (lines.Length != 2)
{
    results.Add("FAIL: expected exactly 2 lines of output but got " + lines.Length);
    return results.ToArray();
}
// Single PASS for the whole behavior — two parallel PASS lines for one logical
// expectation reads like "half passed" to a beginner, even though both checks ran.
var firstOk = lines[0] == "{{expEsc1}}";
var secondOk = lines[1] == "{{expEsc2}}";
if (firstOk && secondOk)
{
    results.Add("PASS: Console.WriteLine printed '{{expEsc1}}' then '{{expEsc2}}'");
}
else
{
    if (!firstOk) results.Add("FAIL: first line expected '{{expEsc1}}' got '" + lines[0] + "'");
    if (!secondOk) results.Add("FAIL: second line expected '{{expEsc2}}' got '" + lines[1] + "'");
}
""";
        var wrapped = WrapTestBody(inner);

        var inputs = new Dictionary<string, object?>
        {
            ["first"] = first,
            ["second"] = second
        };

        return new BuiltAttempt(instructions, hints, buggySnippet, wrapped, inputs);
    }
}
