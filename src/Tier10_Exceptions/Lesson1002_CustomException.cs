/*
 * Builds the custom-exception lesson: instructions, hints, a starter with an empty
 * InvalidAgeException class and an empty SetAge, and a reflection test. The test first checks that
 * the nested exception type derives from Exception. It then calls SetAge with a valid age and with
 * an invalid one and inspects what is thrown.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier10_Exceptions;

public sealed class Lesson1002_CustomException : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1002,
        Title: "Custom Exception",
        Description: "Built-in exceptions are generic — your own exception type tells callers exactly what went wrong.",
        Category: LessonCategory.Exceptions,
        Difficulty: 3,
        Prerequisites: new[] { 1000 },
        Tags: new[] { "exceptions", "custom" },
        EstimatedMinutes: 8);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "Custom exceptions are just classes that inherit `Exception` — they signal a specific problem your code understands.",
            "Create `public class InvalidAgeException : Exception` with a constructor `(string message) : base(message)`.",
            "Write `public void SetAge(int age)`. If `age` is negative, `throw new InvalidAgeException(\"Age must be non-negative\")`."
        };

        var tips = new List<string>
        {
            "Constructor shape: `public InvalidAgeException(string message) : base(___) { }`",
            "In `SetAge`, check the age with `if (age < ___)` before throwing.",
            "Throw with `throw new InvalidAgeException(___);` — same pattern as built-in exceptions."
        };

        // Unchanged, this compiles using the implicit parameterless constructor. It passes the
        // type check and the SetAge(25) check, and fails only on SetAge(-5) because nothing is
        // thrown.
        var template = """
public class InvalidAgeException : System.Exception
{
    // pass message up to Exception via base(...)
}

public void SetAge(int age)
{
    // validate age; throw your custom type when invalid
}
""";

        // Age 25 must not throw and -5 must. MethodInfo.Invoke wraps any exception thrown by the
        // target in TargetInvocationException, so the real exception is read from InnerException.
        // The first try reports that inner message when there is one, falling back to the
        // wrapper's message. The second try accepts InvalidAgeException or any subclass of it via
        // IsInstanceOfType, and names the other type's class when something else was thrown.
        var testBody = WrapTestBody("""
var exType = typeof(Solution).GetNestedType("InvalidAgeException");
if (exType == null || !typeof(Exception).IsAssignableFrom(exType)) { results.Add("FAIL: InvalidAgeException must extend Exception"); return results.ToArray(); }
results.Add("PASS: InvalidAgeException extends Exception");
var method = typeof(Solution).GetMethod("SetAge");
if (method == null) { results.Add("FAIL: method 'SetAge' not found"); return results.ToArray(); }
try
{
    method.Invoke(s, new object[] { 25 });
    results.Add("PASS: SetAge(25) did not throw");
}
catch (Exception ex)
{
    results.Add("FAIL: SetAge(25) threw unexpectedly: " + (ex.InnerException?.Message ?? ex.Message));
}
try
{
    method.Invoke(s, new object[] { -5 });
    results.Add("FAIL: SetAge(-5) should throw but did not");
}
catch (System.Reflection.TargetInvocationException tix)
{
    if (tix.InnerException != null && exType.IsInstanceOfType(tix.InnerException))
        results.Add("PASS: SetAge(-5) threw InvalidAgeException");
    else
        results.Add("FAIL: SetAge(-5) threw " + tix.InnerException?.GetType().Name + " instead of InvalidAgeException");
}
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
