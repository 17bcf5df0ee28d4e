/*
 * Builds a randomized remainder exercise. Two operands are drawn and the expected remainder is
 * computed with %. The generated test checks that the learner's captured remainder local is an int
 * equal to it.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Teaches the <c>%</c> remainder operator.
/// </summary>
public sealed class Lesson202_Modulus : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 202,
        Title: "Modulus (Remainder)",
        Description: "Division sometimes leaves a leftover — that's the remainder. The `%` operator captures it, which powers patterns like every-Nth-item or even/odd checks.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 200 },
        Tags: new[] { "arithmetic", "modulus", "operators" },
        EstimatedMinutes: 5,
        Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // a is 20..199 and b is 3..14, so the remainder lies in 0..b-1; for 47 and 5 it is 2. Both
        // operands are positive, so the sign rules of % for negative operands never arise.
        var a = rng.Next(20, 200);
        var b = rng.Next(3, 15);
        // Computed with the same operator the learner must use, then written into the test text as
        // a literal.
        var expected = a % b;

        var instructions = new[]
        {
            "The `%` operator gives you what's left over after integer division (not the quotient).",
            "Declare an `int` variable named `remainder`.",
            $"Assign it the remainder of `{a}` divided by `{b}` using the `%` operator."
        };

        var hints = new[]
        {
            "Think: how many times does the divisor fit, and what's left? `%` answers only the leftover part.",
            "Declare `remainder` as an `int` and assign with `%` between the two numbers from the instructions.",
            "Shape: `int remainder = ___ % ___;`"
        };

        var starter = "// % keeps the remainder, not the quotient\n";

        var localSnippet = LookupLocalSnippet("remainder");
        // Type and value are checked separately, so each produces its own PASS or FAIL entry. A
        // wrong type therefore also yields a value FAIL, since the int pattern cannot match.
        var testCore = $$"""
        {{localSnippet}}
        if (actualType == typeof(int)) results.Add("PASS: remainder is int");
        else results.Add("FAIL: remainder should be int but was " + actualType.Name);
        if (actualValue is int rv && rv == {{expected}})
        {
            results.Add("PASS: remainder == {{expected}}");
        }
        else
        {
            results.Add("FAIL: remainder expected {{expected}} but got " + actualValue);
        }
        """;

        var test = WrapTestBodyForLocals(testCore);
        // Records both operands and the answer under expected, mirroring the arithmetic lessons.
        var locals = new Dictionary<string, object?>
        {
            ["a"] = a,
            ["b"] = b,
            ["expected"] = expected
        };

        return new BuiltAttempt(instructions, hints, starter, test, locals, CapturedLocals: new[] { "remainder" });
    }
}
