/*
 * Defines the split-and-join challenge, where csv_reverse(line) splits on commas, reverses the
 * fields and joins them again. The metadata chains it after lesson 20600. BuildAttempt bundles the
 * prompt, hints, stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier06_Strings
{
    /// <summary>Tier 6, lesson 1 — split() and join().</summary>
    public sealed class Lesson20601_SplitJoin : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20601, Title: "split() and join()",
            Description: "Build confidence with split() and join() through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Strings, Difficulty: 2,
            Prerequisites: new[] { 20600 },
            Tags: new[] { "python", "strings", "split", "join" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 601,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            string[] taskPrompt = new[]
            {
                "Concept first: split() and join() is today's core idea. `split` turns one string into a list of pieces; `join` turns a list of strings back into one string.",
                "Define `csv_reverse(line)` that takes a comma-separated string, reverses the order of fields, and returns the joined result.",
                "Example: `csv_reverse(\"a,b,c\")` returns `\"c,b,a\"`."
            };

            // Taken together, the hints trace 'a,b,c' through split to ['a', 'b', 'c'], through
            // reversed to ['c', 'b', 'a'], and through join to 'c,b,a'.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `line.split(',')` returns a list of the comma-separated fields.",
                "`reversed(parts)` walks that list backwards; wrapping it in `list(...)` is okay.",
                "`','.join(parts)` glues a list of strings back together with commas between each."
            };

            const string initialCode = "def csv_reverse(line):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // The empty-string case passes with the hinted approach because ''.split(',') gives
            // [''], which joins back to ''. The inputs 'a' and 'hi' have no comma, so each is a
            // single field and comes back unchanged. '1,2,3,4' checks a line with more than three
            // fields. Failures for every case are reported before the final PASS check.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'csv_reverse' not in globals() or not callable(csv_reverse):\n" +
                "        results.append(\"FAIL:csv_reverse() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for s, exp in [('', ''), ('a', 'a'), ('a,b,c', 'c,b,a'), ('1,2,3,4', '4,3,2,1'), ('hi', 'hi')]:\n" +
                "        got = csv_reverse(s)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:csv_reverse(\" + repr(s) + \") expected \" + repr(exp) + \"; split into fields, reverse them, then join with commas, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:csv_reverse reverses fields\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
