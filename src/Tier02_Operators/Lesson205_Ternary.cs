using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Lesson 205 — Ternary (Conditional) Expression.
///
/// Learning objective
/// ------------------
/// Use condition ? valueA : valueB to pick one of two values in a single expression.
///
/// Pedagogy
/// --------
/// Complements `if/else` from lesson 202: the ternary is an expression (produces a value)
/// rather than a statement block.
///
/// Second-Order Thinking
/// ---------------------
///   * Nested ternaries read poorly — prefer if/else for long chains.
///   * Condition must be `bool`; both result branches must have the same type.
/// </summary>
public sealed class Lesson205_Ternary : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 205,
        Title: "Ternary (Conditional) Expression",
        Description: "Sometimes you pick one of two values based on a test — pass or fail, open or closed. The ternary operator packs that choice into one expression.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 203 },
        Tags: new[] { "ternary", "operators", "strings" },
        EstimatedMinutes: 6, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next's upper bound is exclusive, so score ranges over 0 to 100 inclusive and threshold
        // over 50 to 79, letting either branch come up.
        var score = rng.Next(0, 101);
        var threshold = rng.Next(50, 80);
        // The expected label is fixed at build time from the same score and threshold printed in
        // the instructions; equality counts as "pass".
        var expected = score >= threshold ? "pass" : "fail";

        var instructions = new[]
        {
            "A ternary reads like a mini if/else: condition ? valueIfTrue : valueIfFalse.",
            "Declare a `string` variable named `label`.",
            $"Use a ternary expression: if `{score} >= {threshold}` the value should be `\"pass\"`, otherwise `\"fail\"`."
        };

        var hints = new[]
        {
            "Shape: `<condition> ? <valueIfTrue> : <valueIfFalse>` — read it as \"is the condition true? if so use the first value, otherwise use the second.\"",
            "The whole thing is an *expression* (it produces a value), not a statement, so you can use it directly on the right-hand side of `=`.",
            "Both result branches must produce the same type — here, both are `string` literals, which is fine."
        };

        var buggy = "// Assign label with ? : using the score and threshold\n";
        var localLabel = LookupLocalSnippet("label");
        // Type and value are checked separately, so a non-string label fails the type check and
        // also fails the pattern match in the value check.
        var inner = $$"""
{{localLabel}}
if (actualType == typeof(string)) results.Add("PASS: label is string");
else results.Add("FAIL: label should be string");
if (actualValue is string v && v == "{{expected}}") results.Add("PASS: label == '{{expected}}'");
else results.Add("FAIL: label expected '{{expected}}' but got '" + actualValue + "'");
""";
        var wrapped = WrapTestBodyForLocals(inner);
        var inputs = new Dictionary<string, object?>
        {
            ["score"] = score,
            ["threshold"] = threshold
        };

        return new BuiltAttempt(instructions, hints, buggy, wrapped, inputs, CapturedLocals: new[] { "label" });
    }
}
