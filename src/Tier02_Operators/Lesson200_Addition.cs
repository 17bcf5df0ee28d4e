/*
 * Builds one randomized addition exercise. BuildAttempt draws two operands and computes their sum.
 * It packages instructions, graded hints, a starter comment and generated test source into a
 * BuiltAttempt. The test checks that the learner's captured local sum is an int holding that
 * total.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Teaches integer addition with the <c>+</c> operator.
/// </summary>
public sealed class Lesson200_Addition : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 200,
        Title: "Addition",
        Description: "Programs add numbers constantly — scores, distances, inventory counts. The + operator is your first step from math on paper to math in code.",
        Category: LessonCategory.Operators,
        Difficulty: 1,
        Prerequisites: new[] { 103 },
        Tags: new[] { "arithmetic", "int", "operators" },
        EstimatedMinutes: 5,
        Shape: LessonShape.MethodBody);

    /// <summary>
    /// Each call draws fresh operands from rng, so the exercise differs per attempt while the
    /// instructions, test and locals all describe the same numbers.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Next excludes its upper bound, so both operands fall in 10..99 and the sum in 20..198;
        // for example 34 and 58 give 92.
        var a = rng.Next(10, 100);
        var b = rng.Next(10, 100);
        var expected = a + b;

        var instructions = new[]
        {
            "The `+` operator adds two numbers and stores the result in a variable.",
            "Declare an `int` variable named `sum`.",
            $"Assign it the expression `{a} + {b}`."
        };

        var hints = new[]
        {
            "Addition combines two numeric values into one. You declare a variable with a type (`int`), then assign with `=`.",
            "Name the variable `sum` and put an addition expression on the right side using the two numbers from the instructions.",
            "Shape: `int sum = ___ + ___;` — replace the blanks with the two integers you were given."
        };

        var starter = "// int variables hold whole numbers; assign sum using +\n";

        var localSnippet = LookupLocalSnippet("sum");
        // The $$ raw string treats doubled braces as interpolation, so the computed sum is written
        // into the test text as a literal. The lines after the snippet read actualType and
        // actualValue, which this core never declares itself.
        var testCore = $$"""
        {{localSnippet}}
        if (actualType == typeof(int)) results.Add("PASS: sum is of type int");
        else results.Add("FAIL: sum should be int but was " + actualType.Name);
        if (actualValue is int sv && sv == {{expected}})
        {
            results.Add("PASS: sum == {{expected}}");
        }
        else
        {
            results.Add("FAIL: sum expected {{expected}} but got " + actualValue);
        }
        """;

        var test = WrapTestBodyForLocals(testCore);
        var locals = new Dictionary<string, object?>
        {
            ["a"] = a,
            ["b"] = b,
            ["expected"] = expected
        };

        // CapturedLocals names the same local passed to LookupLocalSnippet above, the one the test
        // inspects.
        return new BuiltAttempt(instructions, hints, starter, test, locals, CapturedLocals: new[] { "sum" });
    }
}
