/*
 * Defines the join-accumulation challenge, where repeat_word(word, n) returns n copies of word
 * separated by single spaces. The metadata chains it after lesson 20602. BuildAttempt assembles
 * the prompt, hints, stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier06_Strings
{
    /// <summary>Tier 6, lesson 3 — Building Strings with join.</summary>
    public sealed class Lesson20603_StringJoinAccumulation : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20603, Title: "Building Strings with join",
            Description: "Build confidence with Building Strings with join through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Strings, Difficulty: 2,
            Prerequisites: new[] { 20602 },
            Tags: new[] { "python", "strings", "performance" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 603,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            string[] taskPrompt = new[]
            {
                "Concept first: Building Strings with join is today's core idea. When building a longer string from many pieces, Python code usually collects pieces first and joins them at the end.",
                "Define `repeat_word(word, n)` that returns `word` repeated `n` times, separated by single spaces.",
                "Use a list and `' '.join(...)` — not string `+=` in a loop."
            };

            // The third hint follows from how join works: ' '.join([]) is '', so n = 0 needs no
            // special case.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Build a list of `n` copies of `word` first — a `for` loop with `parts.append(word)` works fine.",
                "Then `' '.join(parts)` glues them together with a single space between each.",
                "Repeating zero times returns `''` because joining an empty list yields the empty string."
            };

            const string initialCode = "def repeat_word(word, n):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // join puts a separator only between items, so n copies give n - 1 spaces. For
            // example, ('hi', 3) must be 'hi hi hi', with no leading or trailing space. The case
            // ('hi', 1) checks that a single copy has no separator at all. Each mismatch is
            // appended and the loop goes on, and PASS follows only if ok is still True.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'repeat_word' not in globals() or not callable(repeat_word):\n" +
                "        results.append(\"FAIL:repeat_word() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for w, n, exp in [('hi', 0, ''), ('hi', 1, 'hi'), ('hi', 3, 'hi hi hi'), ('a', 5, 'a a a a a')]:\n" +
                "        got = repeat_word(w, n)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:repeat_word(\" + repr(w) + \", \" + str(n) + \") expected \" + repr(exp) + \"; build a list of words and join with single spaces, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:repeat_word joins n copies\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
