using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Lesson 103 — Integer Variable.
///
/// Learning objective
/// ------------------
/// Declare an int variable and assign a whole number value.
///
/// Pedagogy
/// --------
/// Grading uses the fragment harness: <c>s.Run();</c> executes the declaration inside a
/// one-off method body so <c>actualType</c> / <c>actualValue</c> still report on the
/// student's variable without printing to the console.
///
/// Second-Order Thinking
/// ---------------------
///   * Misconception #1: Forgetting the semicolon or using `int 6 = 7` — syntax rules are
///     strict; declarations must follow <c>type name = value;</c>.
/// </summary>
public sealed class Lesson103_VarInt : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 103,
        Title: "Integer Variable",
        Description: "Variables are labeled boxes that hold values. Store a whole number in an int — perfect for scores, counts, and ages.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 100 },
        Tags: new[] { "variables", "int", "beginner" },
        EstimatedMinutes: 5, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var varName = Pick(rng, LessonStrategyBase.CommonIdentifiers);
        // Next(1, 1000) gives 1 to 999, so the value is never zero or negative.
        var value = rng.Next(1, 1000);

        var instructions = new[]
        {
            "A **variable** is a named place in memory — you pick the name, choose the type, and store a value you can use later.",
            $"Declare a variable named `{varName}`.",
            "Its type must be `int` (whole numbers — no decimals).",
            $"Assign it the value `{value}`."
        };

        var hints = new[]
        {
            "A declaration has three parts: type, name, and value — connected with `=` and ending with `;`.",
            "For whole numbers, the type keyword is `int`. The number goes on the right with no quotes.",
            $"Skeleton: `int ___ = ___;` — use the name and value from the instructions."
        };

        var buggy = "// int = whole number; declare type, name, value, semicolon.\n";
        // The snippet from LookupLocalSnippet sets actualType and actualValue for this name, and
        // the harness relies on both.
        var localDecl = LookupLocalSnippet(varName);
        // Type and value are reported separately, so a long or a string holding the right digits
        // fails only the type check.
        var inner = $$"""
{{localDecl}}
if (actualType == typeof(int))
{
    results.Add("PASS: {{varName}} is of type int");
}
else
{
    results.Add("FAIL: {{varName}} should be int but was " + actualType.Name);
}
if (actualValue is int iv && iv == {{value}})
{
    results.Add("PASS: {{varName}} has value {{value}}");
}
else
{
    results.Add("FAIL: {{varName}} should be {{value}} but was " + actualValue);
}
""";
        var wrapped = WrapTestBodyForLocals(inner);

        var inputs = new Dictionary<string, object?>
        {
            ["name"] = varName,
            ["value"] = value
        };

        // LocalNames must list the same name that was looked up.
        return new BuiltAttempt(instructions, hints, buggy, wrapped, inputs, CapturedLocals: new[] { varName });
    }
}
