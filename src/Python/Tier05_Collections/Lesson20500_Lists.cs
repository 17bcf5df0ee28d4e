/*
 * Defines a Python challenge where the learner declares a module-level list, and packages it as
 * lesson metadata plus a built attempt. The metadata puts the lesson in the collections category
 * with lesson 20405 as its prerequisite. BuildAttempt assembles the prompt lines, the hints, an
 * almost empty starter file and a Python grader into one BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections
{
    /// <summary>Tier 5, lesson 0 — Lists.</summary>
    public sealed class Lesson20500_Lists : LessonStrategyBase
    {
        /// <summary>
        /// Built once per instance by the property initializer. The id 20500 is the value the
        /// append lesson lists as its prerequisite, which chains the tier in order.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20500, Title: "Lists",
            Description: "Build confidence with Lists through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Collections, Difficulty: 1,
            Prerequisites: new[] { 20405 },
            Tags: new[] { "python", "collections", "list" },
            EstimatedMinutes: 4, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 500,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Each array element is a separate prompt line, and the second line states the exact
            // value the grader compares against.
            string[] taskPrompt = new[]
            {
                "Concept first: Lists is today's core idea. A `list` stores several values in one ordered container.",
                "Define a module-level list `colors` containing exactly three strings: `\"red\"`, `\"green\"`, `\"blue\"` in that order.",
                "Order matters because Python remembers the first item, second item, third item, and so on."
            };

            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. List literals use square brackets: `[item1, item2, item3]`.",
                "Strings inside the list need quotes around each one.",
                "Order matters — the test checks for `red`, then `green`, then `blue`."
            };

            // The starter code is only a comment, so running it unchanged leaves colors undefined
            // and the grader reports its first FAIL.
            const string initialCode = "# Define colors as a list of three strings.\n";

            // run_tests reads colors through globals(), so it must run in the same module
            // namespace as the learner's code. The membership test comes first so that a missing
            // name never raises a NameError. The isinstance check returns early, so a tuple such
            // as ('red', 'green', 'blue') gets a message naming tuple instead of the generic
            // mismatch. Each result string starts with PASS: or FAIL: followed by a message.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'colors' not in globals():\n" +
                "        results.append(\"FAIL:colors not defined\")\n" +
                "        return results\n" +
                "    if not isinstance(colors, list):\n" +
                "        results.append(\"FAIL:colors must be a list, got \" + type(colors).__name__)\n" +
                "        return results\n" +
                "    if colors == ['red', 'green', 'blue']:\n" +
                "        results.append(\"PASS:colors is [red, green, blue]\")\n" +
                "    else:\n" +
                "        results.append(\"FAIL:expected the list ['red', 'green', 'blue'] in that exact order, got \" + repr(colors))\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
