/*
 * Builds one randomized attempt of a void-method exercise. BuildAttempt draws a target number and
 * bakes that same number into the instructions, the test source and the details map, so all three
 * agree. The generated test finds the learner's counter field and Increment method by reflection,
 * checks that the return type is void, invokes the method on s and compares the field to the
 * target.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier04_Methods;

/// <summary>
/// Lesson 400 – Void Methods.
/// Verifies a <c>void</c> method that mutates a field. Checks both that the method returns
/// <c>void</c> (via reflection) and that the field ends up at the target value after invocation.
/// </summary>
public sealed class Lesson400_VoidMethod : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 400,
        Title: "Void Method",
        Description: "Not every method hands back a number — some just *do* something. " +
                 "`void` methods change state or trigger effects; you'll use them whenever the result lives in a field, not a return value.",
        Category: LessonCategory.Methods,
        Difficulty: 2,
        Prerequisites: new[] { 300 },
        Tags: new[] { "methods", "void" },
        EstimatedMinutes: 6);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Random.Next excludes its upper bound, so target is 10..199. Zero is never drawn, so the
        // starter field, which starts at 0, cannot pass by accident.
        var target = rng.Next(10, 200);

        var instructions = new[]
        {
            "`void` means the method performs an action but does not return a value to the caller.",
            "Declare a `public` `int` field named `counter` initialized to `0`.",
            $"Write a `public` `void` method named `Increment` that sets `counter` to `{target}`.",
            "The method should not return anything (hence `void`)."
        };
        var hints = new[]
        {
            "`void` is the return type when the method's job is a side effect (here: updating `counter`), not producing a value.",
            "Inside `Increment`, assign the field `counter` to the target value from the instructions.",
            "Shape: `public void Increment() { counter = ___; }` — no `return` with a value."
        };
        var replace =
@"public int counter = 0;

public void Increment()
{
    // assign counter to the required value
}";
        // Doubled braces survive the interpolated verbatim string as single braces in the test
        // code, while {target} is substituted now; for target 42 the check reads v == 42. A failed
        // void check adds a result but does not return, so Increment is still invoked and the
        // value check still runs.
        var testBody = WrapTestBody($@"var counterField = typeof(Solution).GetField(""counter"");
if (counterField == null) {{ results.Add(""FAIL: public field 'counter' not found""); return results.ToArray(); }}
var method = typeof(Solution).GetMethod(""Increment"");
if (method == null) {{ results.Add(""FAIL: method 'Increment' not found""); return results.ToArray(); }}
if (method.ReturnType != typeof(void)) results.Add(""FAIL: Increment must return void but returns "" + method.ReturnType.Name);
else results.Add(""PASS: Increment returns void"");
method.Invoke(s, null);
var after = counterField.GetValue(s);
if (after is int v && v == {target}) results.Add(""PASS: counter == {target} after Increment"");
else results.Add(""FAIL: counter expected {target} but was "" + after);");

        // Records the drawn target next to the generated text.
        var details = new Dictionary<string, object?>
        {
            ["target"] = target
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
