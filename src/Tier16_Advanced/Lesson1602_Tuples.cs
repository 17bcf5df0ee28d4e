/*
 * Builds a C# challenge for a `MinMax` method that returns a named `(int Min, int Max)` tuple. Six
 * random values are generated, their minimum and maximum are computed on the host side, and the
 * data is written into the test as an array literal. The test also checks an empty input, which
 * must return (0, 0).
 */
using System.Reflection;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier16_Advanced;

/// <summary>
/// Capstone: Tuples — multiple return values.
/// 
/// Teaches: Named tuples (`return (sum, count)`) as an alternative to out-params
/// </summary>
public sealed class Lesson1602_Tuples : LessonStrategyBase
{
	protected override BuiltAttempt BuildAttempt(Random rng)
	{
		string[] context =
		{
			"Min and max from one trip through the data — tuples return both values in a single return statement.",
			"Write `public (int Min, int Max) MinMax(int[] values)`.",
			"Return the smallest and largest values as a named tuple.",
			"Empty array → `(0, 0)`."
		};
		string[] hints =
		{
			"Return shape: `return (minValue, maxValue);` — names match the method signature.",
			"Check `values.Length == 0` first and return `(0, 0)` before scanning.",
			"Track running min/max in a loop, or use LINQ `.Min()` / `.Max()` after the empty guard."
		};
		// The starter returns (0, 0), so it passes only the empty-array row.
		string ink = "public (int Min, int Max) MinMax(int[] values)\n{\n    // named tuple — two values, one return\n    return (0, 0);\n}";

		// Six values, each 1 through 99; duplicates can occur.
		int[] data = Enumerable.Range(0, 6).Select(_ => rng.Next(1, 100)).ToArray();
		// The expected min and max come from the same array that is written into the test. For
		// example, {5, 42, 17, 88, 3, 60} gives (3, 88).
		int minVal = data.Min();
		int maxVal = data.Max();
		// Joined as "5, 42, …" so the string drops straight into the `new int[] { … }` initializer
		// in the test.
		string dataLiteral = string.Join(", ", data);

		// Tuple element names are not kept in the runtime type, so the test matches
		// `ValueTuple<int, int>` and compares `Item1` against the minimum and `Item2` against the
		// maximum. Swapping the order fails even when the names are right.
		string test = WrapTestBody(
			$@"var method = typeof(Solution).GetMethod(""MinMax"");
if (method == null) {{ results.Add(""FAIL: method 'MinMax' not found""); return results.ToArray(); }}
var input = new int[] {{ {dataLiteral} }};
var ret = method.Invoke(s, new object?[] {{ input }});
if (ret is ValueTuple<int, int> tuple)
{{
    if (tuple.Item1 == {minVal} && tuple.Item2 == {maxVal}) results.Add(""PASS: MinMax == ({minVal},{maxVal})"");
    else results.Add(""FAIL: MinMax expected ({minVal},{maxVal}) got ("" + tuple.Item1 + "","" + tuple.Item2 + "")"");
}}
else results.Add(""FAIL: MinMax did not return (int, int) tuple"");
var empty = method.Invoke(s, new object?[] {{ new int[0] }});
if (empty is ValueTuple<int, int> et && et.Item1 == 0 && et.Item2 == 0) results.Add(""PASS: MinMax(empty) == (0,0)"");
else results.Add(""FAIL: MinMax(empty) expected (0,0)"");");

		// The context keeps the generated array under "data".
		Dictionary<string, object> c = new() { ["data"] = data };
		return new BuiltAttempt(context, hints, ink, test, c);
	}

	public override LessonMetadata Metadata { get; } = new(
		Id: 1602,
		Title: "Tuples and Deconstruction",
		Description: "Need two results from one method? Tuples let you return a pair without inventing a whole new class.",
		Category: LessonCategory.Advanced,
		Difficulty: 3,
		Prerequisites: new[] { 402 },
		Tags: new[] { "tuple", "deconstruct" },
		EstimatedMinutes: 7,
		Antipatterns: null,
		Kind: LessonKind.Challenge,
		Runtime: LessonGradingRuntime.RoslynCSharp);
}
