/*
 * Builds a C# challenge where a `Vec2` class overloads `+`. Four random components are written
 * into a reflection test, and the sums that test expects are computed on the host side.
 */
using System.Reflection;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier16_Advanced;

/// <summary>
/// Capstone: Operator overloading — custom + on your types.
/// 
/// Teaches: Defining `operator +` overload for a custom type like Vector2
/// </summary>
public sealed class Lesson1604_OperatorOverloading : LessonStrategyBase
{
	protected override BuiltAttempt BuildAttempt(Random rng)
	{
		string[] context =
		{
			"You've come a long way — now make `+` work on your own 2D vectors.",
			"Create `public class Vec2` with `public int X`, `public int Y`, and constructor `Vec2(int x, int y)`.",
			"Overload `+` so `Vec2 a + Vec2 b` returns a new vector with summed components."
		};
		string[] hints =
		{
			"Shape: `public static Vec2 operator +(Vec2 a, Vec2 b) => new Vec2(???, ???);`",
			"Add X components together and Y components together.",
			"Operator methods must be `public static` inside the class."
		};
		// The starter declares the class, fields and constructor but no operator, so the test
		// stops at the `op_Addition` lookup.
		string ink = "public class Vec2\n{\n    public int X;\n    public int Y;\n    public Vec2(int x, int y) { X = x; Y = y; }\n    // operator + combines two Vec2 instances component-wise\n}";

		// Each component is -20 through 19, so every sum lies between -40 and 38.
		int a1 = rng.Next(-20, 20), a2 = rng.Next(-20, 20), b1 = rng.Next(-20, 20), b2 = rng.Next(-20, 20);

		// `{a1 + b1}` and `{a2 + b2}` are evaluated while the string is built, so the test
		// contains plain numbers. For example, a = (3, -5) and b = (-12, 7) expect X = -9 and Y =
		// 2. `op_Addition` is the method name the compiler gives `operator +`; it is static, hence
		// `Invoke(null, …)`. `X` and `Y` must be fields: `GetField` returns null for properties,
		// and `?.` then makes both rows fail.
		string test = WrapTestBody(
			$@"var vec = typeof(Solution).GetNestedType(""Vec2"");
if (vec == null) {{ results.Add(""FAIL: class 'Vec2' not found""); return results.ToArray(); }}
var ctor = vec.GetConstructor(new Type[] {{ typeof(int), typeof(int) }});
if (ctor == null) {{ results.Add(""FAIL: Vec2(int, int) ctor not found""); return results.ToArray(); }}
var a = ctor.Invoke(new object[] {{ {a1}, {a2} }});
var b = ctor.Invoke(new object[] {{ {b1}, {b2} }});
var op = vec.GetMethod(""op_Addition"");
if (op == null) {{ results.Add(""FAIL: operator + not defined on Vec2""); return results.ToArray(); }}
var sum = op.Invoke(null, new object[] {{ a, b }});
var x = vec.GetField(""X"")?.GetValue(sum);
var y = vec.GetField(""Y"")?.GetValue(sum);
if (x is int xi && xi == {a1 + b1}) results.Add(""PASS: (a + b).X == {a1 + b1}"");
else results.Add(""FAIL: (a+b).X expected {a1 + b1} got "" + x);
if (y is int yi && yi == {a2 + b2}) results.Add(""PASS: (a + b).Y == {a2 + b2}"");
else results.Add(""FAIL: (a+b).Y expected {a2 + b2} got "" + y);");

		// Keeps all four random components so the expected sums can be rebuilt.
		Dictionary<string, object> c = new()
		{
			["a1"] = a1, ["a2"] = a2, ["b1"] = b1, ["b2"] = b2
		};
		return new BuiltAttempt(context, hints, ink, test, c);
	}

	public override LessonMetadata Metadata { get; } = new(
		Id: 1604,
		Title: "Operator Overloading",
		Description: "Capstone finish — teach your own types to use + so `Vec2 a + Vec2 b` feels as natural as adding numbers.",
		Category: LessonCategory.Advanced,
		Difficulty: 4,
		Prerequisites: new[] { 701 },
		Tags: new[] { "operator", "overload" },
		EstimatedMinutes: 8,
		Antipatterns: null,
		Kind: LessonKind.Challenge,
		Runtime: LessonGradingRuntime.RoslynCSharp);
}
