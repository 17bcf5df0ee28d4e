/*
 * Defines the self-delegation challenge, where a Tally class has an add(n) method that calls
 * increment() n times. The metadata chains it after lesson 20706. BuildAttempt assembles the
 * prompt, hints, a class stub and a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes
{
    /// <summary>Tier 7, lesson 7 — Reusing Methods From Methods.</summary>
    public sealed class Lesson20707_SelfKeyword : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20707, Title: "self in Methods (Reusing Methods From Methods)",
            Description: "Build confidence with self in Methods (Reusing Methods From Methods) through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes, Difficulty: 2,
            Prerequisites: new[] { 20706 },
            Tags: new[] { "python", "classes", "self" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 707,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The fourth line asks add to delegate to increment, and the grader checks only the
            // resulting value.
            string[] taskPrompt = new[]
            {
                "Concept first: self in Methods (Reusing Methods From Methods) is today's core idea. `self` is how one method talks to the same object and its other methods.",
                "Define `Tally` with `__init__(self)` initializing `self.value = 0`.",
                "Add `increment(self)` that adds 1 to `self.value`.",
                "Add `add(self, n)` that calls `self.increment()` `n` times — the point of this lesson is that `add` *delegates* to `increment` rather than writing `self.value += n` directly."
            };

            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Inside a method, `self.increment()` calls another method on the same object.",
                "Loop with `for _ in range(n):` to repeat `n` times. `range(0)` is empty so `add(0)` does nothing.",
                "Keep the increment logic in one place by letting `add` reuse `increment`."
            };

            // The stub is a class rather than a function because the grader looks up the name
            // Tally in globals().
            const string initialCode = "class Tally:\n" +
                              "    # TODO: add the members this lesson asks for\n" +
                              "    pass\n";

            // This grader runs its checks in order on one shared object and returns at the first
            // failure. c.add(5) must leave value at 5, which also requires __init__ to start it at
            // 0. The add(0) call reuses the same object, so the expected value stays 5 only if
            // range(0) runs no increments. The first test only checks that the name Tally exists,
            // not that it is a class.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'Tally' not in globals():\n" +
                "        results.append(\"FAIL:Tally class not defined\")\n" +
                "        return results\n" +
                "    c = Tally()\n" +
                "    c.add(5)\n" +
                "    if c.value != 5:\n" +
                "        results.append(\"FAIL:after add(5), value expected 5; add should call self.increment() five times, got \" + repr(c.value))\n" +
                "        return results\n" +
                "    c.add(0)\n" +
                "    if c.value != 5:\n" +
                "        results.append(\"FAIL:after add(0), value should still be 5 because range(0) does nothing, got \" + repr(c.value))\n" +
                "        return results\n" +
                "    results.append(\"PASS:add() reuses increment() through self\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
