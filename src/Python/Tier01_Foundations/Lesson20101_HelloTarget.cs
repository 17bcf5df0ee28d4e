/*
 * Builds a randomized greeting challenge for a function greet_target(name). BuildAttempt picks a
 * greeting and a person's name and derives the expected string as greeting, comma-space, name and
 * "!". It generates steps, hints and a stub around those values. The Python test source checks two
 * names, so a constant answer cannot pass. The greeting, name and first expected string go into
 * the context.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Combines a fixed greeting with the name passed in.
public sealed class Lesson20101_HelloTarget : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string g = Pick(rng, CommonGreetings);
        string name = Pick(rng, CommonPersonNames);
        // For example, with g = "Hi" and name = "Ada", expected is "Hi, Ada!".
        string expected = $"{g}, {name}!";
        var steps = new[]
        {
            $"Concept first: Greet a Target is today's core idea. Now make the greeting respond to the person passed in.",
            "Define a function named `greet_target` that takes one parameter `name`.",
            $"For this attempt, when `name == \"{name}\"`, return exactly `\"{expected}\"`.",
            $"In general, combine the fixed greeting `\"{g}\"`, a comma and space, the `name`, and a final `!`.",
        };
        var hints = new[]
        {
            $"The greeting word for this attempt is `\"{g}\"`; the changing part is the parameter `name`.",
            "Think of the result as four pieces: greeting, comma-space, name, exclamation point.",
            "Build the result with concatenation (`\"...\" + name + \"...\"`) or an f-string (`f\"...{name}...\"`).",
            "Don't print the value — `return` it.",
        };
        string stub = "def greet_target(name):\n    pass";
        // The second test case needs a name different from the picked one, so a function that just
        // returns the first expected string fails. If the picked name is "Ada" the alternate is
        // "Linus"; otherwise it is "Ada". Continuing the example, alt is "Linus" and altExpected
        // is "Hi, Linus!".
        string alt = name == "Ada" ? "Linus" : "Ada";
        string altExpected = $"{g}, {alt}!";
        // Each value passes through EscapePy before entering the single-quoted tuples. The cases
        // run in order, and the first mismatch or exception returns immediately, so PASS is
        // appended only after both cases match.
        string tests =
            $"def run_tests():\n" +
            $"    results = []\n" +
            $"    if 'greet_target' not in globals() or not callable(greet_target):\n" +
            $"        results.append(\"FAIL:no function named greet_target was defined\")\n" +
            $"        return results\n" +
            $"    cases = [\n" +
            $"        ('{EscapePy(name)}', '{EscapePy(expected)}'),\n" +
            $"        ('{EscapePy(alt)}', '{EscapePy(altExpected)}'),\n" +
            $"    ]\n" +
            $"    for arg, expected in cases:\n" +
            $"        try:\n" +
            $"            got = greet_target(arg)\n" +
            $"        except Exception as ex:\n" +
            $"            results.append(\"ERROR:calling greet_target('\" + arg + \"') failed: \" + str(ex))\n" +
            $"            return results\n" +
            $"        if got != expected:\n" +
            $"            results.append(\"FAIL:greet_target('\" + arg + \"') should combine the fixed greeting with the name; expected '\" + expected + \"' but got '\" + str(got) + \"'\")\n" +
            $"            return results\n" +
            $"    results.append(\"PASS:greet_target combines the fixed greeting with the name argument\")\n" +
            $"    return results";
        // The alternate name and its expected string are not stored here. They exist only inside
        // the test source.
        var ctx = new Dictionary<string, object?> { ["greeting"] = g, ["name"] = name, ["expected"] = expected };
        return new BuiltAttempt(steps, hints, stub, tests, ctx);
    }

    /// <summary>
    /// Ordering 101 and the int array { 20100 } place this lesson right after Hello, World.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20101, "Greet a Target", "Build confidence with Greet a Target through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Output, 1, new[] { 20100 }, new[] { "python", "beginner", "strings", "concatenation" }, 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 101, LessonShape.ClassMembers, LessonPreprocessor.None);
}
