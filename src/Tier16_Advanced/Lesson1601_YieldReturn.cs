/*
 * Builds a C# iterator challenge: `Fibonacci(count)` must lazily yield the first `count` Fibonacci
 * numbers. A random count is embedded in a test that checks both the zero case and that count.
 */
using System.Reflection;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier16_Advanced;

/// <summary>
/// Capstone: yield return — iterators.
/// 
/// Teaches: yield return from methods — producing sequences lazily
/// </summary>
public sealed class Lesson1601_YieldReturn : LessonStrategyBase
{
	protected override BuiltAttempt BuildAttempt(Random rng)
	{
		// The count is 4 through 9.
		int c = rng.Next(4, 10);
		string[] context =
		{
			"Some sequences are infinite in theory — `yield return` hands out one value at a time without storing them all.",
			"Write `public IEnumerable<int> Fibonacci(int count)`.",
			"Yield the first `count` Fibonacci numbers: 0, 1, 1, 2, 3, 5, …",
			"If `count <= 0`, yield nothing."
		};
		string[] hints =
		{
			"Track two variables `a` and `b`; each loop `yield return a`, then advance `(a, b) = (b, a + b)`.",
			"Use a `for` loop running `count` times — each iteration emits one number.",
			"`yield break` (or simply no yields) handles the zero/negative case."
		};
		// `yield break` makes the starter a valid iterator that yields nothing, so it passes the
		// `Fibonacci(0)` row and fails the count row.
		string ink = "public System.Collections.Generic.IEnumerable<int> Fibonacci(int count)\n{\n    // yield return one number per loop — lazy, one-at-a-time\n    yield break;\n}";

		// The expected list is built inside the test at run time with the same recurrence the
		// hints describe. For count 6, (a, b) moves through (0,1), (1,1), (1,2), (2,3), (3,5),
		// (5,8), so the expected output is 0,1,1,2,3,5. `ToList()` forces full enumeration of the
		// lazy result. A null result, or a return value that is not an `IEnumerable<int>`, fails
		// both rows.
		string test = WrapTestBody(
			$"var method = typeof(Solution).GetMethod(\"Fibonacci\");\n" +
			$"if (method == null) {{ results.Add(\"FAIL: method 'Fibonacci' not found\"); return results.ToArray(); }}\n\n" +
			$"var emptyResult = method.Invoke(s, new object?[] {{ 0 }}) as IEnumerable<int>;\n" +
			$"if (emptyResult != null && !emptyResult.Any()) results.Add(\"PASS: Fibonacci(0) yields nothing\");\n" +
			$"else results.Add(\"FAIL: Fibonacci(0) expected empty sequence\");\n\n" +
			$"var actual = (method.Invoke(s, new object?[] {{ {c} }}) as IEnumerable<int>)?.ToList();\n" +
			$"var expected = new List<int>();\n" +
			$"int a = 0, b = 1;\n" +
			$"for (int i = 0; i < {c}; i++) {{ expected.Add(a); var t = a; a = b; b = t + b; }}\n" +
			$"if (actual != null && actual.SequenceEqual(expected)) results.Add(\"PASS: Fibonacci({c}) produces \" + string.Join(\",\", expected));\n" +
			$"else results.Add(\"FAIL: Fibonacci({c}) expected [\" + string.Join(\",\", expected) + \"] got [\" + (actual == null ? \"null\" : string.Join(\",\", actual)) + \"]\");");

		// The count is stored under the key "n", not "count".
		Dictionary<string, object> ctx = new() { ["n"] = c };
		return new BuiltAttempt(context, hints, ink, test, ctx);
	}

	public override LessonMetadata Metadata { get; } = new(
		Id: 1601,
		Title: "yield return (Iterators)",
		Description: "Yield return produces values one at a time, lazily — like handing out Fibonacci numbers on demand instead of building the whole list upfront.",
		Category: LessonCategory.Advanced,
		Difficulty: 4,
		Prerequisites: new[] { 307 },
		Tags: new[] { "yield", "iterator", "enumerable" },
		EstimatedMinutes: 8,
		Antipatterns: null,
		Kind: LessonKind.Challenge,
		Runtime: LessonGradingRuntime.RoslynCSharp);
}
