/*
 * Builds a fixed C# challenge for a `params int[] Sum` method. Nothing in it is random, so every
 * attempt gets the same instructions, hints, starter code and test.
 */
using System.Reflection;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier16_Advanced;

/// <summary>
/// Capstone: params arrays — variadic methods.
/// 
/// Teaches: `params int[] values` lets callers pass any number of args
/// </summary>
public sealed class Lesson1600_ParamsArray : LessonStrategyBase
{
	protected override BuiltAttempt BuildAttempt(Random rng)
	{
		string[] context =
		{
			"Capstone time — flexible methods that accept any number of arguments.",
			"Write `public int Sum(params int[] values)` returning the total.",
			"Callers write `Sum(1, 2, 3)` — C# packs the arguments into the array for you."
		};

		string[] hints =
		{
			"`params` must be on the **last** parameter and must be an array type.",
			"Inside the method, loop `values` like any `int[]`.",
			"Empty call `Sum()` → empty array → sum is ___."
		};

		// The starter returns 0, so it already passes the empty-array check and fails only the 3,
		// 7, 11 check.
		string ink = "public int Sum(params int[] values)\n{\n    // values is already an int[] — loop and add\n    return 0;\n}";

		// Reflection cannot use the `params` call syntax, so the test passes explicit `int[]`
		// arguments. It detects the keyword through the `ParamArrayAttribute` that the compiler
		// places on a `params` parameter. A missing attribute adds a FAIL row but does not stop
		// the run, whereas a missing method returns early. The empty call must give 0, which fills
		// the hint's blank, and 3 + 7 + 11 must give 21.
		string test = WrapTestBody(
			"var method = typeof(Solution).GetMethod(\"Sum\");\n" +
			"if (method == null) { results.Add(\"FAIL: method 'Sum' not found\"); return results.ToArray(); }\n" +
			"var param = method.GetParameters().FirstOrDefault();\n" +
			"if (param == null || !param.GetCustomAttributes(typeof(ParamArrayAttribute), false).Any())\n" +
			"    results.Add(\"FAIL: first parameter must be declared with 'params'\");\n" +
			"else results.Add(\"PASS: first parameter is params int[]\");\n" +
			"var emptyResult = method.Invoke(s, new object?[] { new int[0] });\n" +
			"if (emptyResult is int e && e == 0) results.Add(\"PASS: Sum() == 0\");\n" +
			"else results.Add(\"FAIL: Sum(empty) expected 0 got \" + emptyResult);\n" +
			"var someResult = method.Invoke(s, new object?[] { new int[] { 3, 7, 11 } });\n" +
			"if (someResult is int v && v == 21) results.Add(\"PASS: Sum(3,7,11) == 21\");\n" +
			"else results.Add(\"FAIL: Sum(3,7,11) expected 21 got \" + someResult);");

		// The context dictionary is empty because no random values shape the test; `rng` goes
		// unused.
		return new BuiltAttempt(context, hints, ink, test, new Dictionary<string, object>());
	}

	public override LessonMetadata Metadata { get; } = new(
		Id: 1600,
		Title: "params Arrays",
		Description: "You've earned the advanced tier — `params` lets callers pass as many arguments as they want without building an array first.",
		Category: LessonCategory.Advanced,
		Difficulty: 3,
		Prerequisites: new[] { 402 },
		Tags: new[] { "params", "variadic" },
		EstimatedMinutes: 6,
		Antipatterns: null,
		Kind: LessonKind.Challenge,
		Runtime: LessonGradingRuntime.RoslynCSharp);
}
