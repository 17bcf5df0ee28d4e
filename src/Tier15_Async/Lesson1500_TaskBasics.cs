/*
 * Builds a randomized C# challenge where the learner returns an already-completed `Task<int>`.
 * `BuildAttempt` picks a multiplier and a probe input. Both go into the instruction text and into
 * a reflection-based test body, which is passed through `WrapTestBody`. The method returns them
 * together with hints, starter code and a context dictionary, and `Metadata` places the lesson in
 * the async category.
 */
using System.Reflection;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier15_Async;

/// <summary>
/// Capstone: Task — modern async.
/// 
/// Teaches: Simple async with Task/Task&lt;int&gt;
/// </summary>
public sealed class Lesson1500_TaskBasics : LessonStrategyBase
{
	protected override BuiltAttempt BuildAttempt(Random rng)
	{
		// `Random.Next` excludes its upper bound, so the factor is 2 through 9.
		int factor = rng.Next(2, 10);
		string[] context =
		{
			"Apps stay responsive by doing slow work on the side — `Task<T>` is how C# delivers a result later.",
			"Write `public Task<int> DoubleAsync(int n)`.",
			$"Return a completed task holding `n` multiplied by `{factor}` using `Task.FromResult` — no `async`/`await` yet."
		};
		string[] hints =
		{
			"`Task.FromResult(___)` wraps a value that's already computed.",
			"Return type is `Task<int>` — callers will await it to get the int inside.",
			"Multiply `n` by the factor shown in the instructions before wrapping."
		};
		// The starter code compiles but returns 0, and the expected value is always at least 4, so
		// it never passes unchanged.
		string ink = "public Task<int> DoubleAsync(int n)\n{\n    // Task.FromResult = instant completed task with a value inside\n    return Task.FromResult(0);\n}";

		// The probe is 2 through 19. For example, a probe of 7 with a factor of 3 gives an
		// expected value of 21.
		int probe = rng.Next(2, 20);
		int expected = probe * factor;

		// `as Task<int>` turns any other return type into null, which gives the FAIL row.
		// `GetAwaiter().GetResult()` blocks until the task finishes and unwraps its value.
		string test = WrapTestBody(
			$@"var method = typeof(Solution).GetMethod(""DoubleAsync"");
if (method == null) {{ results.Add(""FAIL: method 'DoubleAsync' not found""); return results.ToArray(); }}
var task = method.Invoke(s, new object?[] {{ {probe} }}) as System.Threading.Tasks.Task<int>;
if (task == null) {{ results.Add(""FAIL: DoubleAsync did not return Task<int>""); return results.ToArray(); }}
var actual = task.GetAwaiter().GetResult();
if (actual == {expected}) results.Add(""PASS: DoubleAsync({probe}) returned {expected}"");
else results.Add(""FAIL: DoubleAsync({probe}) expected {expected} got "" + actual);");

		// Stores the same factor and probe that were baked into the instructions and the test, so
		// they can be read back alongside the attempt.
		Dictionary<string, object> ctx = new() { ["factor"] = factor, ["probe"] = probe };
		return new BuiltAttempt(context, hints, ink, test, ctx);
	}

	public override LessonMetadata Metadata { get; } = new(
		Id: 1500,
		Title: "Task Basics",
		Description: "Async work returns a Task — a box that will eventually hold your result. Start by wrapping a value you already have.",
		Category: LessonCategory.Async,
		Difficulty: 4,
		Prerequisites: new[] { 401 },
		Tags: new[] { "async", "task" },
		EstimatedMinutes: 7,
		Antipatterns: null,
		Kind: LessonKind.Challenge,
		Runtime: LessonGradingRuntime.RoslynCSharp);
}
