/*
 * Defines the slicing challenge, where the learner writes first_three(text) and returns at most
 * the first three characters. The metadata puts it in the strings category with prerequisite
 * 20506. BuildAttempt packs the prompt, hints, stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier06_Strings
{
    /// <summary>Tier 6, lesson 0 — String Slicing.</summary>
    public sealed class Lesson20600_Slicing : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20600, Title: "String Slicing",
            Description: "Build confidence with String Slicing through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Strings, Difficulty: 2,
            Prerequisites: new[] { 20506 },
            Tags: new[] { "python", "strings", "slicing" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 600,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The examples in the third line are also grader cases, so the prompt and the tests
            // agree on short and empty input.
            string[] taskPrompt = new[]
            {
                "Concept first: String Slicing is today's core idea. Slicing is how Python takes a smaller piece from a sequence like a string.",
                "Define `first_three(text)` returning the first 3 characters of `text` (or the whole string if it's shorter than 3 characters).",
                "Examples: `first_three(\"python\")` → `\"pyt\"`; `first_three(\"ab\")` → `\"ab\"`; `first_three(\"\")` → `\"\"`."
            };

            // The third hint rests on Python slicing clamping to the string length. For example,
            // 'ab'[:3] is 'ab' and ''[:3] is '', with no IndexError.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Strings support slice notation: `text[start:stop]` returns characters from `start` up to (but not including) `stop`.",
                "Omitting `start` is the same as `0`, so `text[:n]` gives the first `n` characters.",
                "Slicing past the end is safe — Python just returns whatever is available."
            };

            const string initialCode = "def first_three(text):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // Cases of length 0 to 3 must come back whole, and longer ones are cut, so 'abcdef'
            // gives 'abc'. repr keeps the quotes in failure messages, so an empty result shows as
            // '' instead of nothing. Every case runs, and PASS is added only if none failed.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'first_three' not in globals() or not callable(first_three):\n" +
                "        results.append(\"FAIL:first_three() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for t, exp in [('', ''), ('a', 'a'), ('ab', 'ab'), ('abc', 'abc'), ('abcdef', 'abc'), ('python', 'pyt')]:\n" +
                "        got = first_three(t)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:first_three(\" + repr(t) + \") expected \" + repr(exp) + \"; use a slice that starts at 0 and stops at 3, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:first_three slices correctly\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
