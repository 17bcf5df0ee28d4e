/*
 * Defines the validate-before-parsing challenge. safe_int(text, default) converts text to an int
 * only when it is a run of digits, optionally with a leading minus, and otherwise returns default.
 * The metadata chains it after lesson 20603. BuildAttempt bundles the prompt, hints, stub and a
 * Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier06_Strings
{
    /// <summary>Tier 6, lesson 4 — Validate Before Parsing.</summary>
    public sealed class Lesson20604_TryParseInt : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20604, Title: "Validate Before Parsing",
            Description: "Build confidence with Validate Before Parsing through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Strings, Difficulty: 2,
            Prerequisites: new[] { 20603 },
            Tags: new[] { "python", "strings", "parsing", "validation", "isdigit" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 604,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The fourth line asks for a check before int() is called. Each example in the third
            // line matches a grader case, with the same default.
            string[] taskPrompt = new[]
            {
                "Concept first: Validate Before Parsing is today's core idea. User input often arrives as text, even when it looks like a number.",
                "Define `safe_int(text, default)` that returns `int(text)` when `text` looks like a whole-number integer (optionally with a leading `-`), otherwise returns `default`.",
                "Examples: `safe_int(\"42\", 0)` → `42`; `safe_int(\"-7\", 0)` → `-7`; `safe_int(\"hi\", 0)` → `0`; `safe_int(\"3.14\", 99)` → `99`; `safe_int(\"\", -1)` → `-1`.",
                "Strategy — *look before you leap:* check the string with `.isdigit()` (or, after stripping a leading `-`, `.isdigit()`). Only call `int(text)` once you know it's safe."
            };

            // These checks explain the grader cases. '3.14'.isdigit() is False because of the dot,
            // and ''.isdigit() is False for the empty string. '-7' passes through startswith('-')
            // followed by '7'.isdigit().
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `s.isdigit()` returns `True` only when `s` is non-empty and contains *only* digit characters — perfect for spotting `\"42\"` versus `\"3.14\"` or `\"hi\"`.",
                "Negatives: handle `\"-7\"` by checking `text.startswith('-') and text[1:].isdigit()`. The slice `text[1:]` skips the leading minus.",
                "Skeleton: if the string passes the check, `return int(text)`; otherwise `return default`. No `try`/`except` needed at this point in the curriculum — exceptions get a proper introduction in a later tier."
            };

            const string initialCode = "def safe_int(text, default):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // Each case carries its own default (0, -1 or 99), so a function that always returns
            // one fixed number cannot match them all. The case ('', -1, -1) means empty input must
            // fall back to default. Expected values are compared with !=, so returning the string
            // '42' instead of the int 42 fails. str(exp) and repr(got) only shape the message, and
            // every case runs before PASS is decided.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'safe_int' not in globals() or not callable(safe_int):\n" +
                "        results.append(\"FAIL:safe_int() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for t, d, exp in [('42', 0, 42), ('-7', 0, -7), ('hi', 0, 0), ('', -1, -1), ('3.14', 99, 99)]:\n" +
                "        got = safe_int(t, d)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:safe_int(\" + repr(t) + \", \" + str(d) + \") expected \" + str(exp) + \"; validate digits before calling int(), got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:safe_int parses or returns default\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
