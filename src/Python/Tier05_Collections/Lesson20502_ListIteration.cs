/*
 * Defines the find-the-maximum challenge, where the learner writes find_max(items) by tracking the
 * best value seen so far. The metadata rates it difficulty 2 and places it after lesson 20501.
 * BuildAttempt packs the prompt lines, hints, a stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections
{
    /// <summary>Tier 5, lesson 2 — Find the Maximum.</summary>
    public sealed class Lesson20502_ListIteration : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20502, Title: "Find the Maximum",
            Description: "Build confidence with Find the Maximum through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Collections, Difficulty: 2,
            Prerequisites: new[] { 20501 },
            Tags: new[] { "python", "collections", "iteration" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 502,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            string[] taskPrompt = new[]
            {
                "Concept first: Find the Maximum is today's core idea. To find the largest value yourself, keep track of the best value seen so far.",
                "Define `find_max(items)` returning the largest number in the list.",
                "Return `None` for an empty list. Don't use the built-in `max()`."
            };

            // Starting best at None, as the first hint says, matters here. The case [-3, -1, -7]
            // expects -1, so a best seeded with 0 would return 0 and fail.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Track a `best` variable starting as `None` so the empty-list answer is already handled.",
                "Loop over each item in `items`.",
                "Update `best` when it is still `None` or when the current item is larger.",
                "Return `best` after the loop."
            };

            const string initialCode = "def find_max(items):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // Each case passes list(items), a fresh copy, so a learner function that sorts or pops
            // its argument cannot change the case table. The expected results are: [] gives None,
            // [3, 1, 4, 1, 5, 9, 2] gives 9, and [0, 0, 0] gives 0. The != comparison keeps a
            // result of 0 distinct from None. Failures are collected rather than returned early,
            // and PASS appears only if all five cases match.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'find_max' not in globals() or not callable(find_max):\n" +
                "        results.append(\"FAIL:find_max() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for items, exp in [([], None), ([5], 5), ([3, 1, 4, 1, 5, 9, 2], 9), ([-3, -1, -7], -1), ([0, 0, 0], 0)]:\n" +
                "        got = find_max(list(items))\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:find_max(\" + str(items) + \") expected \" + str(exp) + \"; track the largest value seen so far, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:find_max handles all sample lists\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
