/*
 * Defines a challenge where Counter starts at 0 and an increment method adds one to it.
 * BuildAttempt gives the instructions, the hints, a bare starter class and a run_tests script.
 * That script checks the starting value and then three increment calls in a row. Metadata chains
 * the lesson after 20701.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20702 — Instance Method.
///
/// Counter with __init__ defaulting value to 0; increment() method adds 1.
/// </summary>
public sealed class Lesson20702_InstanceMethod : LessonStrategyBase
{
    /// <summary>
    /// run_tests checks the starting state before any call, so a Counter that starts at 1 fails
    /// there and increment is not blamed for it. It then calls increment three times on the same
    /// object and expects 0 + 1 + 1 + 1 = 3. A method that set value to 1 instead of adding to it
    /// would end at 1 and fail, so the repeated calls show that the change builds up on self.value.
    /// The hints say no return value is needed, and the test never reads one.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Instance Method is today's core idea. An instance method is behavior attached to one object.",
            "Define `Counter` with `__init__(self)` that initializes `self.value = 0`.",
            "Add an `increment(self)` method that increases `self.value` by 1.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. `__init__` sets the starting state: `self.value = 0`.",
            "Method header: `def increment(self):`.",
            "Inside `increment`, update the same object's value with `self.value += 1`.",
            "No return value is needed; the method changes the object.",
        ],
        CodeTemplate:
            "class Counter:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Counter' not in globals():\n" +
            "        results.append(\"FAIL:Counter class not defined\")\n" +
            "        return results\n" +
            "    c = Counter()\n" +
            "    if c.value != 0:\n" +
            "        results.append(\"FAIL:Counter() should start with value 0, got \" + repr(c.value))\n" +
            "        return results\n" +
            "    c.increment(); c.increment(); c.increment()\n" +
            "    if c.value != 3:\n" +
            "        results.append(\"FAIL:after 3 increments expected value 3; check self.value += 1, got \" + repr(c.value))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Counter increments correctly\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Six minutes and the method tag set this lesson apart from 20701. Id 20702 maps to
    /// LessonNumber 702.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20702,
            Title: "Instance Method",
            Description: "Build confidence with Instance Method through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 2,
            Prerequisites: [20701],
            Tags: ["python", "classes", "method"],
            EstimatedMinutes: 6,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 702);
}
