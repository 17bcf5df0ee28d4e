using System.Collections.Generic;
using System.Globalization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Lesson 104 — Double Variable.
///
/// Learning objective
/// ------------------
/// Declare a double and compare with tolerance so float/double formatting nuances
/// do not cause brittle string comparisons.
///
/// Pedagogy
/// --------
/// Chains after int: same syntax pattern, new keyword and numeric kind (fractional).
///
/// Second-Order Thinking
/// ---------------------
///   * Beginners may type `5` and expect double — type check catches int vs double
///     before writing code, reinforcing static typing as a thinking habit.
///   * InvariantCulture in comparison avoids decimal-comma mismatches on some locales.
/// </summary>
public sealed class Lesson104_VarDouble : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 104,
        Title: "Double Variable",
        Description: "Not every number is a whole number. Use double to store decimals — prices, distances, and measurements.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 103 },
        Tags: new[] { "variables", "double", "floating-point" },
        EstimatedMinutes: 5, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var varName = Pick(rng, LessonStrategyBase.CommonIdentifiers);
        // The value is rounded to two decimals in the range 0 to 100. "0.0#" always shows at least
        // one decimal, so for example 42 prints "42.0" and stays a double literal.
        var raw = Math.Round(rng.NextDouble() * 100.0, 2);
        // InvariantCulture keeps a dot as the separator, because a comma from some locales would
        // break the C# literal put into the harness.
        var literal = raw.ToString("0.0#", CultureInfo.InvariantCulture);

        var instructions = new[]
        {
            "When you need numbers with a decimal point (like `3.14` or `99.5`), C# uses the `double` type.",
            $"Declare a variable named `{varName}`.",
            "Its type must be `double`.",
            $"Assign it the value `{literal}`."
        };

        var hints = new[]
        {
            "Same pattern as `int`, but the type keyword is `double` for decimal values.",
            "Write the number with a dot — no quotes around it.",
            $"Skeleton: `double ___ = ___;` — match the name and decimal value from the instructions."
        };

        var buggy = "// double = decimal number; type, name, value, semicolon.\n";
        var localDecl = LookupLocalSnippet(varName);
        var inner = $$"""
{{localDecl}}
if (actualType == typeof(double))
{
    results.Add("PASS: {{varName}} is of type double");
}
else
{
    results.Add("FAIL: {{varName}} should be double but was " + actualType.Name);
}
if (actualValue is double dv && Math.Abs(dv - {{literal}}) < 0.001)
{
    results.Add("PASS: {{varName}} is approximately {{literal}}");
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
            ["value"] = raw
        };

        return new BuiltAttempt(instructions, hints, buggy, wrapped, inputs, CapturedLocals: new[] { varName });
    }
}
