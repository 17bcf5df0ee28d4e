/*
 * Defines the word-count challenge, where the learner writes count_words(words) and returns a dict
 * from each word to how often it appears. The metadata chains it after lesson 20502. BuildAttempt
 * combines the prompt, hints, stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections
{
    /// <summary>Tier 5, lesson 3 — Word Count Dict.</summary>
    public sealed class Lesson20503_Dictionary : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20503, Title: "Word Count Dict",
            Description: "Build confidence with Word Count Dict through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Collections, Difficulty: 2,
            Prerequisites: new[] { 20502 },
            Tags: new[] { "python", "collections", "dict" },
            EstimatedMinutes: 7, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 503,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            string[] taskPrompt = new[]
            {
                "Concept first: Word Count Dict is today's core idea. A `dict` connects a key to a value, like a tiny lookup table.",
                "Define `count_words(words)` returning a dict mapping each unique word to its count.",
                "Empty input returns an empty dict."
            };

            // The get(word, 0) hint covers the first sighting of a word. For ['a', 'b', 'a'] the
            // counts go {'a': 1}, then {'a': 1, 'b': 1}, then {'a': 2, 'b': 1}.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Initialize `counts = {}`.",
                "Loop over each word in the input list.",
                "`counts.get(word, 0)` means 'use the old count if it exists, otherwise start at 0.'",
                "Store the new count back into the dict."
            };

            const string initialCode = "def count_words(words):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // Cases are compared with dict equality, which ignores key order, so {'b': 1, 'a': 2}
            // also matches. An empty list must give {}, so returning None fails that case.
            // list(items) hands the learner a copy of each input. str(items) and str(exp) only
            // format the failure message, and every case runs even after one fails.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'count_words' not in globals() or not callable(count_words):\n" +
                "        results.append(\"FAIL:count_words() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    cases = [\n" +
                "        ([], {}),\n" +
                "        (['a'], {'a': 1}),\n" +
                "        (['a', 'b', 'a'], {'a': 2, 'b': 1}),\n" +
                "        (['x', 'x', 'x'], {'x': 3}),\n" +
                "    ]\n" +
                "    for items, exp in cases:\n" +
                "        got = count_words(list(items))\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:count_words(\" + str(items) + \") expected \" + str(exp) + \"; each word should count how many times it appears, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:count_words tallies each word\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
