using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Lesson 105 — Boolean Variable.
///
/// Learning objective
/// ------------------
/// Declare a bool using keyword `true` or `false` (no quotes).
///
/// Pedagogy
/// --------
/// Booleans are heavily used in lesson 107 comparisons and later lessons (prime, grade).
/// This lesson completes the int → double → bool primitive trio students see in most C# intros.
///
/// Second-Order Thinking
/// ---------------------
///   * Misconception: `"true"` is a string, not a bool — expected type bool rejects it.
///   * Pairing fixed boolean prompts (active, ready, access) still teaches random literal.
/// </summary>
public sealed class Lesson105_VarBool : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 105,
        Title: "Boolean Variable",
        Description: "Yes or no, on or off — bool variables store true/false flags for decisions your program will make later.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 104 },
        Tags: new[] { "variables", "bool", "boolean" },
        EstimatedMinutes: 5, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Name choices here are fixed bool-style names rather than CommonIdentifiers.
        var varName = Pick(rng, new[] { "isActive", "isReady", "hasAccess", "isEnabled", "canRun" });
        var value = rng.Next(0, 2) == 1;
        // Lowercase keywords are needed because the literal goes into harness code, and
        // bool.ToString() would produce "True".
        var literal = value ? "true" : "false";

        var instructions = new[]
        {
            "A **bool** (boolean) is either `true` or `false` — perfect for flags like \"is the door open?\" or \"can the player jump?\"",
            $"Declare a variable named `{varName}`.",
            "Its type must be `bool`.",
            $"Assign it the value `{literal}`."
        };

        var hints = new[]
        {
            "Booleans use the keywords `true` and `false` — lowercase, no quotes.",
            "The shape is: `bool` + name + `=` + true or false + `;`.",
            "Skeleton: `bool ___ = ___;` — pick true or false from the instructions."
        };

        var buggy = "// bool = true or false keyword (no quotes).\n";
        var localDecl = LookupLocalSnippet(varName);
        // The type check fails a string "true", while the value check compares against the keyword
        // literal.
        var inner = $$"""
{{localDecl}}
if (actualType == typeof(bool))
{
    results.Add("PASS: {{varName}} is of type bool");
}
else
{
    results.Add("FAIL: {{varName}} should be bool but was " + actualType.Name);
}
if (actualValue is bool bv && bv == {{literal}})
{
    results.Add("PASS: {{varName}} is {{literal}}");
}
else
{
    results.Add("FAIL: {{varName}} expected {{literal}} but got " + actualValue);
}
""";
        var wrapped = WrapTestBodyForLocals(inner);

        var inputs = new Dictionary<string, object?>
        {
            ["name"] = varName,
            ["value"] = value,
            ["literal"] = literal
        };

        return new BuiltAttempt(instructions, hints, buggy, wrapped, inputs, CapturedLocals: new[] { varName });
    }
}
