/*
 * Defines the append challenge, where the learner writes repeat(value, n) and builds the list in a
 * loop. The metadata chains it after lesson 20500. BuildAttempt bundles the three prompt lines,
 * four hints, a stub function and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections
{
    /// <summary>Tier 5, lesson 1 — List append() and len().</summary>
    public sealed class Lesson20501_ListAppend : LessonStrategyBase
    {
        /// <summary>
        /// Prerequisites names 20500, the list-definition lesson, so this lesson comes after it.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20501, Title: "List append() and len()",
            Description: "Build confidence with List append() and len() through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Collections, Difficulty: 1,
            Prerequisites: new[] { 20500 },
            Tags: new[] { "python", "collections", "list", "append" },
            EstimatedMinutes: 5, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 501,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            string[] taskPrompt = new[]
            {
                "Concept first: List append() and len() is today's core idea. `append` adds one new item to the end of a list.",
                "Define `repeat(value, n)` that returns a list containing `value` repeated `n` times.",
                "Build it with a `for` loop and `.append(...)`. Don't use list multiplication (`[v] * n`)."
            };

            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Start with an empty result list, such as `out = []`.",
                "Use `range(n)` to run the loop n times.",
                "Inside the loop, append the original `value` to the list.",
                "Return the list after the loop finishes."
            };

            // The stub's body is pass, so it returns None, and every grader case fails because
            // None equals none of the expected lists.
            const string initialCode = "def repeat(value, n):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // The callable check keeps a non-function named repeat from raising when the grader
            // calls it. The loop keeps going after a failure, so one run reports every failing
            // case, and PASS is appended only when ok stays True. The case ('x', 0, []) needs an
            // empty list for n = 0, which range(0) gives. The case (7, 3, [7, 7, 7]) shows that
            // value need not be a string.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'repeat' not in globals() or not callable(repeat):\n" +
                "        results.append(\"FAIL:repeat() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for v, n, exp in [('x', 0, []), ('a', 1, ['a']), (7, 3, [7, 7, 7]), ('hi', 4, ['hi', 'hi', 'hi', 'hi'])]:\n" +
                "        got = repeat(v, n)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:repeat(\" + repr(v) + \", \" + str(n) + \") expected \" + repr(exp) + \"; check that you append once per loop, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:repeat builds the list with append\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
