/*
 * Builds a fixed C# challenge: a `Sequence` class wrapping an `int[]` with a bounds-checked
 * indexer. The test locates the class, constructor and indexer through reflection, then runs a
 * fixed series of reads and writes against the array {10, 20, 30}.
 */
using System.Reflection;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier16_Advanced;

/// <summary>
/// Capstone: Indexers — custom [] on your own types.
/// 
/// Teaches: Indexer property `this[index]` for array-like access on a custom class
/// </summary>
public sealed class Lesson1603_Indexers : LessonStrategyBase
{
	protected override BuiltAttempt BuildAttempt(Random rng)
	{
		string[] context =
		{
			"Wrap an array in a class that supports `seq[0]` syntax — that's an indexer.",
			"Create `public class Sequence` storing the constructor's `int[]` in a private field.",
			"Implement `public int this[int index] { get; set; }` backed by that array.",
			"Out-of-range read → `0`; out-of-range write → ignore silently."
		};
		string[] hints =
		{
			"Indexer: `public int this[int index] { get { ... } set { ... } }`",
			"Before access, check `index >= 0 && index < _data.Length`.",
			"Getter returns `_data[index]` or `0`; setter assigns only when in range."
		};
		// The starter's getter always returns 0, so only the out-of-range read row passes before
		// the learner edits it.
		string ink = "public class Sequence\n{\n    private int[] _data;\n    public Sequence(int[] data) { _data = data; }\n\n    public int this[int index]\n    {\n        get { return 0; }  // bounds check → array or 0\n        set { }           // bounds check → assign or ignore\n    }\n}";

		// `GetNestedType` finds `Sequence` only when it is declared inside `Solution`. The C#
		// compiler emits an indexer as a property named "Item" by default, so
		// `GetProperty("Item")` with index arguments reaches `this[int]`. The order matters: index
		// 0 and index 2 are read as 10 and 30 first, then index 1 is written with 99 and read
		// back, and finally index 100 must read as 0. Each missing piece returns early, so later
		// rows never appear.
		string test = WrapTestBody(
			"var nested = typeof(Solution).GetNestedType(\"Sequence\");\n" +
			"if (nested == null) { results.Add(\"FAIL: class 'Sequence' not found\"); return results.ToArray(); }\n" +
			"var ctor = nested.GetConstructor(new Type[] { typeof(int[]) });\n" +
			"if (ctor == null) { results.Add(\"FAIL: Sequence(int[]) ctor not found\"); return results.ToArray(); }\n" +
			"var instance = ctor.Invoke(new object[] { new int[] { 10, 20, 30 } });\n" +
			"var indexer = nested.GetProperty(\"Item\");\n" +
			"if (indexer == null) { results.Add(\"FAIL: indexer (Item) not found\"); return results.ToArray(); }\n" +
			"var v0 = indexer.GetValue(instance, new object[] { 0 });\n" +
			"var v2 = indexer.GetValue(instance, new object[] { 2 });\n" +
			"if (v0 is int i0 && i0 == 10) results.Add(\"PASS: seq[0] == 10\");\n" +
			"else results.Add(\"FAIL: seq[0] expected 10 got \" + v0);\n" +
			"if (v2 is int i2 && i2 == 30) results.Add(\"PASS: seq[2] == 30\");\n" +
			"else results.Add(\"FAIL: seq[2] expected 30 got \" + v2);\n" +
			"indexer.SetValue(instance, 99, new object[] { 1 });\n" +
			"var v1 = indexer.GetValue(instance, new object[] { 1 });\n" +
			"if (v1 is int i1 && i1 == 99) results.Add(\"PASS: seq[1] = 99 writes back\");\n" +
			"else results.Add(\"FAIL: seq[1] expected 99 after write but got \" + v1);\n" +
			"var oob = indexer.GetValue(instance, new object[] { 100 });\n" +
			"if (oob is int bad && bad == 0) results.Add(\"PASS: out-of-range read returns 0\");\n" +
			"else results.Add(\"FAIL: out-of-range read expected 0 got \" + oob);");

		// Every input is a literal, so no context values are recorded.
		return new BuiltAttempt(context, hints, ink, test, new Dictionary<string, object>());
	}

	public override LessonMetadata Metadata { get; } = new(
		Id: 1603,
		Title: "Indexers",
		Description: "Indexers let your class behave like an array — use square brackets on your own types.",
		Category: LessonCategory.Advanced,
		Difficulty: 4,
		Prerequisites: new[] { 702 },
		Tags: new[] { "indexer", "this" },
		EstimatedMinutes: 8,
		Antipatterns: null,
		Kind: LessonKind.Challenge,
		Runtime: LessonGradingRuntime.RoslynCSharp);
}
