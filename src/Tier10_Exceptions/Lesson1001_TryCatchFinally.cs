/*
 * Builds the try/catch/finally lesson: instructions, hints, a starter with a cleanupCount field
 * and an empty Run, and a reflection test. The test calls Run(false) and then Run(true) on the
 * same Solution instance, then reads the public field. The count therefore accumulates across both
 * calls.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier10_Exceptions;

public sealed class Lesson1001_TryCatchFinally : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1001,
        Title: "Try / Catch / Finally",
        Description: "Some cleanup must happen no matter what — `finally` is your guarantee that it always runs.",
        Category: LessonCategory.Exceptions,
        Difficulty: 3,
        Prerequisites: new[] { 1000 },
        Tags: new[] { "exceptions", "finally" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "`finally` runs after `try` finishes — whether an exception happened, was caught, or never occurred.",
            "Add `public int cleanupCount = 0` and `public void Run(bool throws)`.",
            "In `try`, throw `InvalidOperationException` when `throws` is true.",
            "Catch that exception silently. In `finally`, increment `cleanupCount` by 1."
        };

        var tips = new List<string>
        {
            "`finally` executes on the happy path **and** after a caught exception — both paths count.",
            "Use `if (throws) throw new ___();` inside `try`.",
            "Put `cleanupCount++` (or `cleanupCount += ___`) only inside `finally`."
        };

        // cleanupCount must be a public field, not a property, because the test looks it up with
        // GetField.
        var template = """
public int cleanupCount = 0;

public void Run(bool throws)
{
    // try → catch → finally: cleanup always runs
}
""";

        // Starting at 0, one increment per finally gives 1 after the non-throwing call and 2 after
        // the throwing one. An increment placed only in try (after the throw check) or only in
        // catch ends at 1, and the test reports the failure.
        var testBody = WrapTestBody("""
var field = typeof(Solution).GetField("cleanupCount");
var method = typeof(Solution).GetMethod("Run");
if (field == null || method == null) { results.Add("FAIL: cleanupCount or Run missing"); return results.ToArray(); }
method.Invoke(s, new object[] { false });
method.Invoke(s, new object[] { true });
var after = field.GetValue(s);
if (after is int v && v == 2) results.Add("PASS: finally ran twice (cleanupCount == 2)");
else results.Add("FAIL: cleanupCount expected 2 but was " + after);
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
