/*
 * Builds an f-string challenge for describe(name, age), which must return text of the form "<name>
 * is <age> years old". Unlike the earlier challenges, the steps, hints, stub and test cases here
 * are constant literals, so every attempt is identical and the context is empty.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier02_Operators;

// Pythonic f-strings: built-in text interpolation.
public sealed class Lesson20206_FStrings : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string[] steps = new[]
        {
            "Concept first: f-Strings is today's core idea. An `f-string` lets you place variable values inside text without lots of `+` pieces.",
            "Define `describe(name, age)` that returns `\"<name> is <age> years old\"` using an **f-string**.",
            "Example: `describe(\"Ada\", 36)` returns `\"Ada is 36 years old\"`.",
        };
        // The third hint matters because the test compares exact strings: a trailing period fails
        // every case.
        string[] hints = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Prefix the string literal with `f`: `f\"...\"`.",
            "Put variable names inside `{...}` where their values should appear.",
            "The final string should have no period at the end.",
        };
        string stub = "def describe(name, age):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        // run_tests checks two fixed (name, age, expected) tuples and keeps going after a
        // mismatch, so each failing case adds its own FAIL line. The ok flag ensures PASS is
        // appended only when no case failed. The age arrives as an int, so it must be converted to
        // text, which an f-string does implicitly. For example, ('Alan', 41) must give 'Alan is 41
        // years old'.
        string tests = "def run_tests():\n" +
                       "    results = []\n" +
                       "    if 'describe' not in globals() or not callable(describe):\n" +
                       "        results.append(\"FAIL:describe() not defined\")\n" +
                       "        return results\n" +
                       "    ok = True\n" +
                       "    for n, a, exp in [('Ada', 36, 'Ada is 36 years old'), ('Alan', 41, 'Alan is 41 years old')]:\n" +
                       "        got = describe(n, a)\n" +
                       "        if got != exp:\n" +
                       "            results.append(\"FAIL:describe(\" + repr(n) + \", \" + str(a) + \") expected \" + repr(exp) + \" got \" + repr(got))\n" +
                       "            ok = False\n" +
                       "    if ok:\n" +
                       "        results.append(\"PASS:describe interpolates name and age\")\n" +
                       "    return results";
        // There are no per-attempt values, so the context dictionary stays empty.
        var ctx = new Dictionary<string, object?>();
        return new BuiltAttempt(steps, hints, stub, tests, ctx);
    }

    /// <summary>
    /// Ordering 206 and the int array { 20205 } place this lesson in the operators tier.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        20206, "f-Strings",
        "Build confidence with f-strings so you can build readable messages with variables in real Python code.",
        LessonCategory.Operators, 1, new[] { 20205 },
        new[] { "python", "strings", "f-string", "interpolation" }, 5, null,
        LessonKind.Challenge, LessonGradingRuntime.CPython, 206, LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
