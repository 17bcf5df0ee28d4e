/*
 * Defines a challenge where Temperature stores a celsius value. It also offers a static helper
 * that converts Celsius to Fahrenheit and a class method that builds a Temperature from a
 * Fahrenheit value. BuildAttempt gives both formulas in the instructions, hints about self, cls
 * and cls(...), a bare starter class and a run_tests script. Metadata places the lesson after
 * 20703.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20704 — @staticmethod and @classmethod.
///
/// Temperature class with one staticmethod (to_fahrenheit) and one classmethod
/// (from_fahrenheit) — clarifies bound vs static vs class.
/// </summary>
public sealed class Lesson20704_StaticAndClassMethods : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: @staticmethod and @classmethod is today's core idea. Some class methods are helpers, and some are alternate ways to create an object.",
            "Define `Temperature` with `__init__(self, celsius)` storing celsius.",
            "Add a `@staticmethod` `to_fahrenheit(c)` returning `c * 9 / 5 + 32`.",
            "Add a `@classmethod` `from_fahrenheit(cls, f)` returning a new `Temperature` whose celsius = `(f - 32) * 5 / 9`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. `@staticmethod` is for a helper that does not need a particular object, so it does not take `self`.",
            "`@classmethod` takes `cls`, which means the class itself.",
            "Use `return cls(celsius_value)` in the classmethod to create the new Temperature.",
        ],
        CodeTemplate:
            "class Temperature:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Temperature' not in globals():\n" +
            "        results.append(\"FAIL:Temperature class not defined\")\n" +
            "        return results\n" +
            "    if abs(Temperature.to_fahrenheit(0) - 32) > 1e-6:\n" +
            "        results.append(\"FAIL:to_fahrenheit(0) should be 32; check c * 9 / 5 + 32, got \" + repr(Temperature.to_fahrenheit(0)))\n" +
            "        return results\n" +
            "    if abs(Temperature.to_fahrenheit(100) - 212) > 1e-6:\n" +
            "        results.append(\"FAIL:to_fahrenheit(100) should be 212; check the staticmethod formula, got \" + repr(Temperature.to_fahrenheit(100)))\n" +
            "        return results\n" +
            "    t = Temperature.from_fahrenheit(32)\n" +
            "    if not isinstance(t, Temperature) or abs(t.celsius - 0) > 1e-6:\n" +
            "        results.append(\"FAIL:from_fahrenheit(32) should return a Temperature with celsius 0; use cls(...), got \" + repr(t))\n" +
            "        return results\n" +
            "    results.append(\"PASS:static and class methods work\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Tags name both static and classmethod, matching the two decorators practised here. Id 20704
    /// maps to LessonNumber 704.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20704,
            Title: "@staticmethod and @classmethod",
            Description: "Build confidence with @staticmethod and @classmethod through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [20703],
            Tags: ["python", "classes", "static", "classmethod"],
            EstimatedMinutes: 8,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 704);
}
