/*
 * Produces one randomized Hello-World challenge per call. BuildAttempt picks a target phrase. It
 * writes steps and hints that quote the phrase and a stub that defines greet. It generates Python
 * source for run_tests that embeds the same phrase as its expected value. The phrase is also
 * stored in the context under "target". run_tests returns a list of strings, each prefixed PASS:,
 * FAIL: or ERROR:.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

/// <summary>
/// Challenge: define a module-level function <c>greet()</c> that returns an exact, randomized
/// greeting phrase. Grading imports the module and calls <c>greet()</c> directly (no stdin),
/// so the learner returns the string rather than printing it.
/// </summary>
public sealed class Lesson20100_HelloWorld : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string target = Pick(rng, CommonGreetings);

        // The phrase goes through EscapePy before it is spliced between single quotes in the test
        // source. The steps quote the raw target because they are only displayed, never executed.
        string escaped = EscapePy(target);
        var steps = new[]
        {
            $"Concept first: Python: Hello, World is today's core idea. This is your first tiny Python build: make a greeting function the grader can call.",
            "Define a function named `greet` that takes no arguments.",
            $"Inside the function, `return` a string exactly equal to `{target}` (character for character).",
            "Do not `print` the greeting here; the test needs the value handed back.",
        };
        var hints = new[]
        {
            "Start with the function header: `def greet():`.",
            "The line underneath belongs to the function only if it is indented by 4 spaces.",
            "Use `return` — not `print`. The grader checks the value your function hands back.",
        };
        // The stub body is pass, so an unedited greet returns None. That fails the equality check
        // instead of raising.
        string stub = "def greet():\n    # Return the exact string from the instructions.\n    pass";
        // run_tests stops at the first problem: a missing or non-callable greet, or an exception
        // from calling it, yields a one-entry list. Otherwise exactly one PASS or FAIL entry is
        // appended. The FAIL text cites "bullet 3", the third entry of steps, so reordering steps
        // means updating that message.
        string tests =
            "def run_tests():\n" +
            "    results = []\n" +
            "    expected = '" + escaped + "'\n" +
            "    if 'greet' not in globals() or not callable(greet):\n" +
            "        results.append(\"FAIL:no function named greet was defined\")\n" +
            "        return results\n" +
            "    try:\n" +
            "        got = greet()\n" +
            "    except Exception as ex:\n" +
            "        results.append(\"ERROR:calling greet() failed: \" + str(ex))\n" +
            "        return results\n" +
            "    if got == expected:\n" +
            "        results.append(\"PASS:greet() returns the target phrase\")\n" +
            "    else:\n" +
            "        results.append(\"FAIL:check bullet 3: expected '\" + expected + \"' but got '\" + str(got) + \"'\")\n" +
            "    return results";
        // Only the target phrase is kept in the context, since the steps, hints and tests are all
        // derived from it.
        var ctx = new Dictionary<string, object?> { ["target"] = target };
        return new BuiltAttempt(steps, hints, stub, tests, ctx);
    }

    /// <summary>
    /// Ordering 100 starts this tier. The int array holds 20007 where the other lessons hold the
    /// number of the lesson before them.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        20100, "Python: Hello, World",
        "Build confidence with Python: Hello, World through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Output, 1, new[] { 20007 },
        new[] { "python", "beginner", "functions", "return" }, 6, null,
        LessonKind.Challenge, LessonGradingRuntime.CPython, 100, LessonShape.ClassMembers, LessonPreprocessor.None);
}
