/*
 * Builds the using/IDisposable lesson: instructions, hints, a nearly complete starter, and a
 * reflection test. The starter already defines Resource and captures the instance inside the using
 * block, leaving only the final return to write. The test's outcome therefore turns on reading
 * captured.IsDisposed after the block has closed.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier10_Exceptions;

public sealed class Lesson1003_UsingDisposable : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1003,
        Title: "using Statement + IDisposable",
        Description: "Opened files and connections need closing — `using` is like a promise that cleanup happens when you're done, even if something goes wrong.",
        Category: LessonCategory.Exceptions,
        Difficulty: 4,
        Prerequisites: new[] { 1001 },
        Tags: new[] { "using", "idisposable", "resources" },
        EstimatedMinutes: 10);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "Think of `using` like automatically turning off the lights when you leave a room — `Dispose()` runs when the block ends.",
            "Create `public class Resource : IDisposable` with `IsDisposed` (default false) and `Dispose()` setting it to true.",
            "Write `public bool UseAndVerify()`: declare `Resource? captured` outside a `using` block, assign inside, then return `captured.IsDisposed` **after** the block closes.",
            "Expected: `true` — `using` called `Dispose()` for you."
        };

        var tips = new List<string>
        {
            "Pattern: `Resource? captured = null; using (var r = new Resource()) { captured = ___; }`",
            "Return `captured.IsDisposed` **after** the closing `}` — that's when cleanup ran.",
            "`using` is shorthand for try/finally that always calls `Dispose()` — even on exceptions."
        };

        // The using statement calls Dispose on r when the block exits. captured still refers to
        // that same object, so after the closing brace captured.IsDisposed is true. The starter's
        // return false fails the test until the method returns that property instead.
        var template = """
public class Resource : System.IDisposable
{
    public bool IsDisposed { get; private set; }
    public void Dispose() => IsDisposed = true;
}

public bool UseAndVerify()
{
    Resource? captured = null;
    using (var r = new Resource())
    {
        captured = r;
        // using block ends → Dispose runs automatically
    }
    return false;
}
""";

        // The test first checks that Resource is nested in Solution and implements IDisposable,
        // stopping early otherwise. It then invokes the parameterless UseAndVerify with a null
        // argument array and requires a boxed true; anything else, including null, is reported as
        // a failure.
        var testBody = WrapTestBody("""
var res = typeof(Solution).GetNestedType("Resource");
if (res == null || !typeof(IDisposable).IsAssignableFrom(res)) { results.Add("FAIL: Resource must implement IDisposable"); return results.ToArray(); }
results.Add("PASS: Resource implements IDisposable");
var method = typeof(Solution).GetMethod("UseAndVerify");
if (method == null) { results.Add("FAIL: method 'UseAndVerify' not found"); return results.ToArray(); }
var actual = method.Invoke(s, null);
if (actual is bool b && b) results.Add("PASS: IsDisposed is true after the using block");
else results.Add("FAIL: IsDisposed expected true after using block, got " + actual);
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
