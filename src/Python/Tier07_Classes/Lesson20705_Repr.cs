/*
 * Defines a challenge where Point stores x and y, and its __repr__ returns text such as Point(3,
 * 4). BuildAttempt gives the expected format, hints about f-strings and repr, a bare starter class
 * and a run_tests script with one case. Metadata places the lesson after 20704.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20705 — __repr__.
///
/// Point with __init__(x, y) and __repr__ returning 'Point(x, y)'.
/// </summary>
public sealed class Lesson20705_Repr : LessonStrategyBase
{
    /// <summary>
    /// run_tests compares repr(Point(3, 4)) with the exact string 'Point(3, 4)'. The comma, the
    /// single space after it and the parentheses must all match, so 'Point(3,4)' fails. The failure
    /// message wraps the student's result in repr a second time, so its quotes and spacing are
    /// visible. The test never reads p.x or p.y directly, so only the __repr__ output is graded.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: __repr__ is today's core idea. `__repr__` gives an object a useful developer-facing string.",
            "Define `Point` with `__init__(self, x, y)` and a `__repr__(self)` that returns `f\"Point({x}, {y})\"`.",
            "Example: `repr(Point(3, 4))` returns `\"Point(3, 4)\"`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. `__repr__(self)` returns a string that should look like a Python expression — by convention, something a developer could paste back to reconstruct the object.",
            "Build the string with an f-string referencing `self.x` and `self.y`.",
            "`repr(obj)` and the interactive REPL both call `__repr__` automatically.",
        ],
        CodeTemplate:
            "class Point:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Point' not in globals():\n" +
            "        results.append(\"FAIL:Point class not defined\")\n" +
            "        return results\n" +
            "    p = Point(3, 4)\n" +
            "    if repr(p) != 'Point(3, 4)':\n" +
            "        results.append(\"FAIL:repr(Point(3, 4)) expected 'Point(3, 4)'; check __repr__ uses self.x and self.y, got \" + repr(repr(p)))\n" +
            "        return results\n" +
            "    results.append(\"PASS:__repr__ produces Point(x, y)\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Difficulty drops back to 2. The dunder tag groups this lesson with the special-method
    /// lessons, and LessonNumber is 705.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20705,
            Title: "__repr__",
            Description: "Build confidence with __repr__ through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 2,
            Prerequisites: [20704],
            Tags: ["python", "classes", "dunder", "repr"],
            EstimatedMinutes: 6,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 705);
}
