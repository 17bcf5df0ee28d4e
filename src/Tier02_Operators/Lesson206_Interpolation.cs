/*
 * Generates a randomized string-interpolation exercise and its grader. BuildAttempt draws a name
 * and an age from the shared rng and builds the exact sentence the student must produce. It
 * escapes that sentence for embedding in generated C# source and uses it in a test body that
 * checks the student's `greeting` local for both type and text. The test body is wrapped with the
 * locals harness and returned with instructions, hints, a starter comment and inputs as one
 * BuiltAttempt.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Lesson 206 — String Interpolation (<c>$"...{expr}..."</c>).
///
/// Learning objective
/// ------------------
/// Build a sentence from variables using interpolation instead of chaining many `+`.
///
/// Pedagogy
/// --------
/// Lesson 101 used `+`; interpolation is the clearer modern style and reinforces reading
/// expressions inside `{ }`.
///
/// Second-Order Thinking
/// ---------------------
///   * Forgetting the leading `$` turns `{name}` into literal text — common beginner error.
///   * Any expression may sit inside braces, not only a single identifier.
/// </summary>
public sealed class Lesson206_Interpolation : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 206,
        Title: "String Interpolation",
        Description: "Gluing strings together with + gets messy fast. Interpolation lets you drop variables right inside a string — cleaner messages for users and logs.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 107 },
        Tags: new[] { "strings", "interpolation" },
        EstimatedMinutes: 6, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var name = Pick(rng, LessonStrategyBase.CommonPersonNames);
        // The upper bound of Random.Next is exclusive, so age falls in 7..64.
        var age = rng.Next(7, 65);
        // Grading is an exact string match against this text, so with age 12 the student's value
        // must read "... You are 12 years old." with identical punctuation and spacing.
        var expected = $"Hello, {name}! You are {age} years old.";
        // The escaped form is what goes inside the double-quoted literals of the generated test,
        // both in the comparison and in the PASS/FAIL messages.
        var expEsc = EscapeCs(expected);

        var instructions = new[]
        {
            "String interpolation (`$\"...\"`) embeds expressions in `{ }` so you build text without chaining `+`.",
            $"Declare two variables: `string name = \"{name}\";` and `int age = {age};`",
            $"Declare a `string` variable named `greeting` using string interpolation.",
            "Its value must be exactly: `" + expected + "`",
            "Use the `$\"...\"` syntax with `{name}` and `{age}` interpolations."
        };

        var hints = new[]
        {
            "Prefix the string literal with `$` so `{variableName}` is evaluated and inserted into the text.",
            "Declare `name` and `age` first, then build `greeting` as one interpolated string that mentions both.",
            "Shape: `string greeting = $\"Hello, {___}! You are {___} years old.\";` — use your variable names inside the braces."
        };

        // In a verbatim string a doubled quote yields one quote character, and the line break
        // before the closing quote keeps a trailing newline in the starter text.
        var buggy = @"// $\""...\"" embeds {name} and {age} into one greeting string
";
        var localGreeting = LookupLocalSnippet("greeting");
        // With $$, only double braces interpolate here, so single braces in the generated code
        // stay literal.
        var inner = $$"""
{{localGreeting}}
if (actualType == typeof(string)) results.Add("PASS: greeting is string");
else results.Add("FAIL: greeting should be string");
if (actualValue is string gv && gv == "{{expEsc}}") results.Add("PASS: greeting matches expected text");
else results.Add("FAIL: greeting expected '{{expEsc}}' but got '" + actualValue + "'");
""";
        var wrapped = WrapTestBodyForLocals(inner);
        var inputs = new Dictionary<string, object?>
        {
            ["name"] = name,
            ["age"] = age
        };

        // The captured local name must match the one passed to LookupLocalSnippet above.
        return new BuiltAttempt(instructions, hints, buggy, wrapped, inputs, CapturedLocals: new[] { "greeting" });
    }
}
