using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Lesson 100 — Hello, World!
/// 
/// The first lesson in the canonical progressive curriculum. This is the very first thing
/// a new C# developer learns: <c>Console.WriteLine("Hello, World!");</c>. Beyond the
/// mechanical "type these words", this lesson sets the pattern for everything that follows:
/// a tutorial view on the left with structured data, an input view on the right where the
/// student writes the code, then build → run → test to confirm it works.
/// 
/// </summary>
public sealed class Lesson100_HelloWorld : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 100,
        Title: "Hello, World!",
        Description: "Write your first real program — one line that prints a greeting. This is the tradition every coder starts with.",
        Category: LessonCategory.Output,
        Difficulty: 1,
        Prerequisites: new[] { 6 },
        Tags: new[] { "output", "beginner", "console" },
        EstimatedMinutes: 5,
        Antipatterns: new[]
        {
            "EmptyMethodBody",
            "ConsoleWriteLineAsString",
            "ConsoleWriteLineMissingParens",
            "ConsoleWriteLineEmptyArg",
            "MainMethodInsteadOfSolution",
            "WroteFullClassDeclaration"
        }, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var target = Pick(rng, LessonStrategyBase.CommonGreetings);
        // Escaping keeps the greeting valid inside the quoted literals in the harness.
        var targetEsc = EscapeCs(target);

        var instructions = new[]
        {
            "`Console.WriteLine` is how C# sends text to the screen — your program's way of talking to whoever is watching.",
            $"Use `Console.WriteLine` to print exactly: `{target}`",
            "Type just one statement — no `class`, no `static void Main`, no method declaration. The platform handles all that for you."
        };

        var hints = new[]
        {
            "`Console.WriteLine` takes one argument in parentheses — put the message inside double quotes.",
            "The shape is: `Console.WriteLine(\"___\");` — replace the underscores with the exact text from the instructions.",
            "Strings use double quotes, not single quotes. End the line with a semicolon `;`."
        };

        var buggySnippet = @"// One Console.WriteLine call — text in double quotes, then a semicolon.
";

        // Console.Out is redirected to a StringWriter so that printed text can be compared;
        // finally restores it on every path, including when a test fails.
        var inner = $$"""
var sw = new System.IO.StringWriter();
var originalOut = Console.Out;
Console.SetOut(sw);
try
{
    s.Run();
}
catch (Exception ex)
{
    Console.SetOut(originalOut);
    results.Add("ERROR: your code threw '" + (ex.InnerException?.Message ?? ex.Message) + "'");
    return results.ToArray();
}
finally
{
    Console.SetOut(originalOut);
}
var captured = sw.ToString().TrimEnd('\r', '\n');
if (captured == "{{targetEsc}}")
{
    results.Add("PASS: printed '{{targetEsc}}'");
}
else
{
    results.Add("FAIL: expected '{{targetEsc}}' but got '" + captured + "'");
}
""";
        var wrapped = WrapTestBody(inner);

        var inputs = new Dictionary<string, object?>
        {
            ["target"] = target
        };

        return new BuiltAttempt(instructions, hints, buggySnippet, wrapped, inputs);
    }
}
