/*
 * Builds one randomized attempt of the integer-array lesson. BuildAttempt draws five numbers and
 * turns them into a single comma-separated literal. That same text goes into the goal shown to the
 * learner, the generated test source and the returned parameters, so the instructions and the
 * checks always agree. The test snippet finds a public field named numbers on Solution by
 * reflection, checks that its type is int[], then compares its contents element by element and in
 * order.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>Hand-authored family of integer array declaration.</summary>
public sealed class Lesson500_Arrays : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 500,
        Title: "Array Basics",
        Description: "An array is a row of numbered boxes — fixed size, fast access. You'll declare one with a literal list of values, the pattern behind scores, coordinates, and more.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new[] { 307 },
        Tags: new[] { "arrays", "collections" },
        EstimatedMinutes: 6);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Five values, each from 1 to 99 because Random.Next excludes its upper bound, for example
        // 12, 7, 88, 3, 45.
        var values = Enumerable.Range(0, 5).Select(_ => rng.Next(1, 100)).ToArray();
        // With those values valuesLit is "12, 7, 88, 3, 45", which reads naturally in the goal
        // text and is also valid inside a C# array initializer.
        var valuesLit = string.Join(", ", values);

        var goals = new[]
        {
            "Arrays store a fixed sequence of values — index 0 is the first slot.",
            $"Declare a `public` `int[]` field named `numbers` containing exactly these values in order: `{valuesLit}`.",
            "Use the literal initializer syntax: `{ a, b, c, ... }`.",
        };

        var hints = new[]
        {
            "An `int[]` field holds many ints in order; the initializer `{ ... }` fills every slot at once.",
            "Name the field `numbers` and list every value from the instructions inside braces.",
            "Shape: `public int[] numbers = { ___, ___, ... };` or `new int[] { ... }`",
        };

        const string starter = "// int[] = fixed row of ints; use { } initializer\n";

        // In this $$ raw literal only double braces interpolate, so `new int[] { {{valuesLit}} }`
        // keeps its single braces as array syntax. A wrong field type is reported but does not
        // stop the value check, while a missing field ends the test early.
        var tests = WrapTestBody($$"""
var field = typeof(Solution).GetField("numbers");
if (field == null) { results.Add("FAIL: field 'numbers' not found"); return results.ToArray(); }
if (field.FieldType != typeof(int[])) results.Add("FAIL: numbers must be int[] but was " + field.FieldType.Name);
else results.Add("PASS: numbers is int[]");
if (field.GetValue(s) is int[] arr)
{
    var expected = new int[] { {{valuesLit}} };
    if (arr.Length == expected.Length && arr.SequenceEqual(expected)) results.Add("PASS: numbers equals [{{valuesLit}}]");
    else results.Add("FAIL: numbers expected [{{valuesLit}}] but was [" + string.Join(",", arr) + "]");
}
else results.Add("FAIL: numbers was null");
""");

        var parameters = new Dictionary<string, object?>
        {
            ["values"] = values,
            ["valuesLit"] = valuesLit,
        };

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
