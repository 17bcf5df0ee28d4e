/*
 * Builds a two-part comparison exercise in which one random pair feeds both a greater-than and an
 * equality question. BuildAttempt computes both answers up front and turns them into C# bool
 * literals. It emits a test with one block per captured local, isGreater and areEqual, each
 * checking for type bool and the expected value.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Teaches comparison operators producing <c>bool</c> values.
/// </summary>
public sealed class Lesson203_Comparison : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 203,
        Title: "Comparison Operators",
        Description: "Decisions start with questions: is this bigger? equal? Comparison operators answer with `true` or `false` so your code can branch later.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 200, 105 },
        Tags: new[] { "comparison", "bool", "operators" },
        EstimatedMinutes: 6,
        Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Both values are drawn independently from 1..99, so areEqual is usually false and is true
        // only when the draws coincide. For 42 and 17, isGreater is true and areEqual false.
        var a = rng.Next(1, 100);
        var b = rng.Next(1, 100);
        var expectedGreater = a > b;
        var expectedEqual = a == b;

        var instructions = new[]
        {
            "Comparison operators compare two values and produce a `bool` — never use `=` for comparing.",
            $"Declare a `bool` variable named `isGreater` equal to `{a} > {b}`.",
            $"Declare a `bool` variable named `areEqual` equal to `{a} == {b}`."
        };

        var hints = new[]
        {
            "`>`, `<`, `>=`, `<=`, `==`, and `!=` each evaluate to `true` or `false`. They don't change the numbers.",
            "You need two `bool` locals: one using `>`, one using `==`, each with the pair of ints from the instructions.",
            "Shape: `bool isGreater = ___ > ___;` and `bool areEqual = ___ == ___;`"
        };

        var starter = "// bool holds true/false from a comparison\n";

        var localSnippetGt = LookupLocalSnippet("isGreater");
        var localSnippetEq = LookupLocalSnippet("areEqual");
        // bool.ToString yields "True" or "False", which are not C# keywords. The lowercase
        // literals are therefore chosen by hand before being spliced into generated source.
        var expStr = expectedGreater ? "true" : "false";
        var eqStr = expectedEqual ? "true" : "false";
        // Each part sits in its own nested block, so whatever each snippet expansion declares
        // stays scoped to that block. This lets the two parts repeat the same names without
        // clashing. The type FAIL messages omit the actual type name, unlike the arithmetic
        // lessons.
        var testCore = $$"""
        {
            {{localSnippetGt}}
            if (actualType == typeof(bool)) results.Add("PASS: isGreater is bool");
            else results.Add("FAIL: isGreater should be bool");
            if (actualValue is bool g && g == {{expStr}}) results.Add("PASS: isGreater == {{expStr}}");
            else results.Add("FAIL: isGreater expected {{expStr}} but got " + actualValue);
        }
        {
            {{localSnippetEq}}
            if (actualType == typeof(bool)) results.Add("PASS: areEqual is bool");
            else results.Add("FAIL: areEqual should be bool");
            if (actualValue is bool e && e == {{eqStr}}) results.Add("PASS: areEqual == {{eqStr}}");
            else results.Add("FAIL: areEqual expected {{eqStr}} but got " + actualValue);
        }
        """;

        var test = WrapTestBodyForLocals(testCore);
        // The answers are stored under the local names themselves rather than under expected.
        var locals = new Dictionary<string, object?>
        {
            ["a"] = a,
            ["b"] = b,
            ["isGreater"] = expectedGreater,
            ["areEqual"] = expectedEqual
        };

        // Both names listed here must match the two LookupLocalSnippet calls above.
        return new BuiltAttempt(instructions, hints, starter, test, locals, CapturedLocals: new[] { "isGreater", "areEqual" });
    }
}
