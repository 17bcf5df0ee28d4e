/*
 * Defines the replace-and-uppercase challenge, where shout(text) turns spaces into underscores and
 * uppercases the result. The metadata chains it after lesson 20601. BuildAttempt gathers the
 * prompt, hints, stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier06_Strings
{
    /// <summary>Tier 6, lesson 2 — Replace and Case.</summary>
    public sealed class Lesson20602_ReplaceCase : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20602, Title: "Replace and Case",
            Description: "Build confidence with Replace and Case through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Strings, Difficulty: 2,
            Prerequisites: new[] { 20601 },
            Tags: new[] { "python", "strings", "replace" },
            EstimatedMinutes: 5, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 602,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            string[] taskPrompt = new[]
            {
                "Concept first: Replace and Case is today's core idea. String methods can make cleaned-up display text without changing the original string.",
                "Define `shout(text)` that replaces every space with an underscore, then uppercases the whole string.",
                "Example: `shout(\"hello world\")` returns `\"HELLO_WORLD\"`."
            };

            // The immutability hint matters because calling text.replace(...) without using its
            // return value leaves text unchanged.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. First replace spaces with underscores using `.replace(' ', '_')`.",
                "Then uppercase the result with `.upper()`.",
                "Strings are immutable: these methods return new strings instead of editing the original."
            };

            const string initialCode = "def shout(text):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // The cases trace the two steps: 'a b c' becomes 'a_b_c' and then 'A_B_C'. 'hi' has no
            // spaces and is only uppercased, and '' must stay ''. The comparison is exact string
            // equality, so a stray space or a lowercase letter fails. All four cases run before
            // PASS is decided.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'shout' not in globals() or not callable(shout):\n" +
                "        results.append(\"FAIL:shout() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for t, exp in [('', ''), ('hi', 'HI'), ('hello world', 'HELLO_WORLD'), ('a b c', 'A_B_C')]:\n" +
                "        got = shout(t)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:shout(\" + repr(t) + \") expected \" + repr(exp) + \"; replace spaces first, then uppercase, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:shout replaces spaces and uppercases\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
