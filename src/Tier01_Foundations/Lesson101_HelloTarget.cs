using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Lesson 101 — Personalized Greeting.
///
/// Learning objective
/// ------------------
/// Build one string from multiple parts using the + operator inside Console.WriteLine.
///
/// Pedagogy
/// --------
/// Students already know string literals from lesson 100; this adds concatenation with +,
/// a foundational skill before variables (lesson 103) and before string interpolation
/// (lesson 206, Tier 2). Keeping it as a single WriteLine means one captured console line
/// proves the joined value in one test — no second statement, no extra boilerplate.
///
/// Second-Order Thinking
/// ---------------------
///   * Misconception: use `&` or `*` for concatenation — C# concatenates strings with `+`;
///     `*` is multiplication and is an error or wrong result when applied to strings.
///   * In a real question workflow, hardcoded names become variables or `$` interpolation
///     later; here + keeps the syntax sample minimal and on-target.
/// </summary>
public sealed class Lesson101_HelloTarget : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 101,
        Title: "Personalized Greeting",
        Description: "Glue text pieces together with + so you can build a personalized greeting — like putting name tags on a welcome sign.",
        Category: LessonCategory.Output,
        Difficulty: 1,
        Prerequisites: new[] { 100 },
        Tags: new[] { "output", "strings", "beginner" },
        EstimatedMinutes: 6, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var greeting = Pick(rng, LessonStrategyBase.CommonGreetings);
        var person = Pick(rng, LessonStrategyBase.CommonPersonNames);
        // For example, "Hello" and "Sam" give "Hello, Sam!". Only the printed output is compared,
        // so using + itself is not enforced.
        var expected = greeting + ", " + person + "!";
        // The escaped form goes only into the generated harness code; the instructions show the
        // raw text.
        var expEsc = EscapeCs(expected);

        var instructions = new[]
        {
            "When you need one message built from several pieces, the `+` operator joins strings end-to-end — like snapping LEGO bricks together.",
            "Print exactly: `" + expected + "`",
            "Use one `Console.WriteLine` call and the **`+` operator** to build the message from its pieces.",
            "Interpolated strings (`$\"...\"`) get their own lesson in Tier 2 — for now, `+` is all you need."
        };

        var hints = new[]
        {
            "`Console.WriteLine` accepts one `string` — build it by adding smaller strings with `+`.",
            "Think: greeting + comma-and-space + name + exclamation. Each piece can be its own quoted string.",
            "Skeleton: `Console.WriteLine(\"___\" + \", \" + \"___\" + \"!\");` — fill in the blanks from the instructions."
        };

        var buggySnippet = @"// Build one string with +, then pass it to Console.WriteLine.
";

        // This uses the same capture and restore pattern as lesson 100, so an exception reports
        // ERROR and the console is always restored.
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
var captured = sw.ToString().TrimEnd('\r', '\n');
if (captured == "{{expEsc}}")
{
    results.Add("PASS: printed '{{expEsc}}'");
}
else
{
    results.Add("FAIL: expected '{{expEsc}}' but got '" + captured + "'");
}
""";
        var wrapped = WrapTestBody(inner);

        var inputs = new Dictionary<string, object?>
        {
            ["greeting"] = greeting,
            ["name"] = person
        };

        return new BuiltAttempt(instructions, hints, buggySnippet, wrapped, inputs);
    }
}
