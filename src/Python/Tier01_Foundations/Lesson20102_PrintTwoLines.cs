/*
 * Builds a randomized challenge where two_lines() must return two picked strings joined by one
 * newline. BuildAttempt picks a greeting and a place, derives the expected text, and writes steps,
 * hints, a stub and Python test source. The test compares the result exactly. The two parts are
 * stored in the context as "first" and "second".
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Multi-line output using a newline character inside a string.
public sealed class Lesson20102_PrintTwoLines : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string a = Pick(rng, CommonGreetings);
        string b = Pick(rng, CommonPlaces);
        // In C#, \n here is a real newline character, so expected holds exactly two lines and no
        // trailing newline. For example, "Hi" and "Paris" give the text Hi, a line break, then
        // Paris.
        string expected = $"{a}\n{b}";
        // The steps and hints use doubled backslashes, so the learner sees backslash followed by
        // n, which is the Python escape they must type.
        var steps = new[]
        {
            "Concept first: Print Two Lines is today's core idea. Sometimes one string needs to contain more than one line, like a tiny travel sign.",
            "Define a function named `two_lines` with no arguments.",
            $"It must `return` this two-line string: line 1 is `\"{a}\"`, line 2 is `\"{b}\"`.",
            "Use a newline character (`\\n`) between them. No trailing newline.",
        };
        var hints = new[]
        {
            "`\\n` inside a string literal is a single newline character.",
            "Build the answer as first line, newline, second line.",
            "Concatenate with `+`: `return first_line + \"\\n\" + second_line`."
            ,
            "Or join a list: `return \"\\n\".join([first_line, second_line])`.",
        };
        string stub = "def two_lines():\n    pass";
        // The FAIL message prints both values with repr, so a missing newline, an extra trailing
        // newline or a stray space shows up as visible characters.
        string tests =
            "def run_tests():\n" +
            "    results = []\n" +
            "    expected = '" + EscapePy(expected) + "'\n" +
            "    if 'two_lines' not in globals() or not callable(two_lines):\n" +
            "        results.append(\"FAIL:no function named two_lines was defined\")\n" +
            "        return results\n" +
            "    try:\n" +
            "        got = two_lines()\n" +
            "    except Exception as ex:\n" +
            "        results.append(\"ERROR:calling two_lines() failed: \" + str(ex))\n" +
            "        return results\n" +
            "    if got == expected:\n" +
            "        results.append(\"PASS:two_lines() returned the two-line string\")\n" +
            "    else:\n" +
            "        results.append(\"FAIL:check the exact text and newline: expected \" + repr(expected) + \" but got \" + repr(got))\n" +
            "    return results";
        // The context stores the two parts separately, not the joined expected string.
        var ctx = new Dictionary<string, object?> { ["first"] = a, ["second"] = b };
        return new BuiltAttempt(steps, hints, stub, tests, ctx);
    }

    /// <summary>
    /// Ordering 102 and the int array { 20101 } continue the tier after Greet a Target.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20102, "Print Two Lines", "Build confidence with Print Two Lines through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Output, 1, new[] { 20101 }, new[] { "python", "beginner", "strings", "newline" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 102, LessonShape.ClassMembers, LessonPreprocessor.None);
}
