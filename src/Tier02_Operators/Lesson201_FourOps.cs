/*
 * Builds a randomized exercise whose expression mixes addition, multiplication and division around
 * a parenthesized sum. BuildAttempt draws four operands and redraws the divisor pair until the
 * division is exact. It computes the expected value with the grouping shown in the instructions
 * and emits a test that checks the learner's result local for type int and that value.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Teaches <c>*</c>, <c>/</c>, <c>-</c>, and parenthesized multi-step expressions.
/// </summary>
public sealed class Lesson201_FourOps : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 201,
        Title: "All Four Arithmetic Operators",
        Description: "Real calculations mix add, subtract, multiply, and divide in one line. Parentheses let you control which operation runs first — just like in math class.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 200 },
        Tags: new[] { "arithmetic", "precedence", "operators" },
        EstimatedMinutes: 7,
        Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next excludes its upper bound, so a is 5..19 and b is 2..9.
        var a = rng.Next(5, 20);
        var b = rng.Next(2, 10);
        // Choose divisible pair to avoid integer division confusion unless intended
        var c = rng.Next(10, 30);
        var d = rng.Next(2, 10);
        // Ensure multiple for exact division in instruction example
        while (d == 0)
        {
            d = rng.Next(2, 10);
        }
        // Redraws c and d together until d divides c evenly. c spans 10..29 and d 2..9, so pairs
        // such as 12 and 4 exist and the loop ends. Because c is a multiple of d, (a + b) * c is
        // too, and the later division leaves no remainder to truncate.
        while (c % d != 0)
        {
            c = rng.Next(10, 30);
            d = rng.Next(2, 10);
            if (d == 0) d = 2;
        }
        // Multiply and divide share precedence and run left to right. With a=7, b=3, c=12, d=4
        // this is 10 * 12 = 120, then 120 / 4 = 30.
        var expected = (a + b) * c / d;

        var instructions = new[]
        {
            "C# follows math precedence (`*` and `/` before `+` and `-`) unless parentheses say otherwise.",
            "Declare an `int` variable named `result`.",
            $"Compute: `({a} + {b}) * {c} / {d}`",
            "Use parentheses to control order of operations."
        };

        var hints = new[]
        {
            "Operator precedence in C# matches math: `*` and `/` bind tighter than `+` and `-`. So `2 + 3 * 4` is `14`, not `20`.",
            "Use parentheses to override precedence — anything inside `( ... )` evaluates first, regardless of the operators around it. The instructions show exactly which sub-expression must be parenthesized.",
            "Shape: `int result = (___ + ___) * ___ / ___;` — match the grouping shown in the instructions."
        };

        var starter = "// Parentheses force the inner sum before multiply/divide\n";

        var localSnippet = LookupLocalSnippet("result");
        // The value check uses an int pattern, so a non-int local fails it even if its numeric
        // value matches.
        var testCore = $$"""
        {{localSnippet}}
        if (actualType == typeof(int)) results.Add("PASS: result is int");
        else results.Add("FAIL: result should be int but was " + actualType.Name);
        if (actualValue is int iv && iv == {{expected}})
        {
            results.Add("PASS: result == {{expected}}");
        }
        else
        {
            results.Add("FAIL: result expected {{expected}} but got " + actualValue);
        }
        """;

        var test = WrapTestBodyForLocals(testCore);
        // Pairs each operand name with its drawn value and adds the computed answer under
        // expected, matching the numbers shown in the instructions.
        var locals = new Dictionary<string, object?>
        {
            ["a"] = a,
            ["b"] = b,
            ["c"] = c,
            ["d"] = d,
            ["expected"] = expected
        };

        return new BuiltAttempt(instructions, hints, starter, test, locals, CapturedLocals: new[] { "result" });
    }
}
