/*
 * Builds the try/catch lesson: instructions, hints, a starter SafeParse that always returns -1,
 * and a test that calls SafeParse through reflection with one valid and one invalid string. The
 * valid string comes from rng: a random integer is written into the test text and also recorded in
 * the attempt's value dictionary under "good".
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier10_Exceptions;

public sealed class Lesson1000_TryCatch : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1000,
        Title: "Try / Catch",
        Description: "Programs crash when something unexpected happens — try/catch lets you recover gracefully instead of giving up.",
        Category: LessonCategory.Exceptions,
        Difficulty: 3,
        Prerequisites: new[] { 604 },
        Tags: new[] { "exceptions", "try-catch" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "When code might fail — bad user input, missing files — you can **catch** the failure and keep going.",
            "Write `public int SafeParse(string text)` that parses text to an int.",
            "Wrap `int.Parse(text)` in `try`. On `FormatException`, return `-1` instead of crashing.",
            "Catch only `FormatException` — a bare `catch` hides real bugs."
        };

        var tips = new List<string>
        {
            "Structure: `try { ___ } catch (FormatException) { ___ }` — the catch runs only when that exception is thrown.",
            "Inside `try`, `return int.Parse(text)` — success exits immediately; failure jumps to `catch`.",
            "In `catch`, return ___ as your safe fallback when the text isn't a valid integer."
        };

        // Returning -1 unconditionally passes the "abc" check but fails the valid-number check.
        var template = """
public int SafeParse(string text)
{
    // try the risky parse; catch FormatException and recover
    return -1;
}
""";

        // Random.Next's upper bound is exclusive, so the value is 1 to 998: a plain positive
        // integer that int.Parse accepts.
        var goodValue = rng.Next(1, 999);
        // The $$ raw string makes {{goodValue}} an interpolation hole while single braces stay
        // literal C#. With goodValue 417, the test passes the string "417" and expects the int
        // 417. It then passes "abc", which int.Parse rejects with FormatException, and expects -1.
        var testBody = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("SafeParse");
if (method == null) { results.Add("FAIL: method 'SafeParse' not found"); return results.ToArray(); }
var goodActual = method.Invoke(s, new object[] { "{{goodValue}}" });
if (goodActual is int gv && gv == {{goodValue}}) results.Add("PASS: SafeParse valid returns {{goodValue}}");
else results.Add("FAIL: SafeParse('{{goodValue}}') expected {{goodValue}} got " + goodActual);
var badActual = method.Invoke(s, new object[] { "abc" });
if (badActual is int bv && bv == -1) results.Add("PASS: SafeParse('abc') returns -1");
else results.Add("FAIL: SafeParse('abc') expected -1 got " + badActual);
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object> { ["good"] = goodValue }, null);
    }
}
