/*
 * Defines a lesson that classifies a point with match and class patterns. BuildAttempt returns
 * fixed instructions, with each rule bullet as its own entry, hints on case order, a quadrant stub
 * and a CPython script. The script declares a Point class and then checks seven points in a fixed
 * order. It returns at the first wrong answer, so the PASS: line needs every branch right.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier13_Patterns;

public sealed class Lesson21301_MatchClassPattern : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites names lesson 21300, and Category is Patterns for this tier.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21301,
        Title: "match — Class Patterns",
        Description: "Build confidence with match — Class Patterns through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Patterns,
        Difficulty: 3,
        Prerequisites: new[] { 21300 },
        Tags: new[] { "python", "match", "class-pattern" },
        EstimatedMinutes: 8,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1301);

    /// <summary>
    /// Returns identical content on each call; rng does not take part.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Left empty because the points and labels are literal.
        var param = new Dictionary<string, object?>();
        // Point sets __match_args__ = ('x', 'y'), so positional patterns work: case Point(0, 0)
        // matches the same points as case Point(x=0, y=0). Checks run in this order: origin; (5,
        // 0) on the x axis; (0, -3) on the y axis; then q1 (2, 3), q2 (-2, 3), q3 (-2, -3), q4 (2,
        // -3). The origin case has to come first, because (0, 0) would also match either axis
        // pattern.
        return new BuiltAttempt(
            new[] {
                "Concept first: match — Class Patterns is today's core idea. Class patterns let `match` inspect an object's attributes without writing a long if/elif chain.",
                "A `Point` class with attributes `x` and `y` is provided by the harness.",
                "Define `quadrant(p)` returning a string per the rules below.",
                "  • `(0, 0)` → `\"origin\"`",
                "  • Any point on the x-axis (y == 0, x != 0) → `\"on x axis\"`",
                "  • Any point on the y-axis (x == 0, y != 0) → `\"on y axis\"`",
                "  • Otherwise the quadrant index 1–4 in standard math convention: `\"q1\"` if x>0,y>0; `\"q2\"` if x<0,y>0; `\"q3\"` if x<0,y<0; `\"q4\"` if x>0,y<0.",
                "Use a `match p:` block with class patterns — not `if`/`elif` on attributes.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Class patterns look like `case Point(x=0, y=0):` (literal match) or `case Point(x=x, y=y):` (capture into local names).",
                "Match cases run top-to-bottom; put the most specific cases first (origin, then axis cases, then a catch-all that captures `x` and `y` for the four quadrants).",
            },
            "def quadrant(p):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "class Point:\n    __match_args__ = ('x', 'y')\n    def __init__(self, x, y):\n        self.x = x\n        self.y = y\n\ndef run_tests():\n    results = []\n    if 'quadrant' not in globals() or not callable(quadrant):\n        results.append(\"FAIL:quadrant() not defined\")\n        return results\n    if quadrant(Point(0, 0)) != 'origin':\n        results.append(\"FAIL:Point(0, 0) should match the origin case\"); return results\n    if quadrant(Point(5, 0)) != 'on x axis':\n        results.append(\"FAIL:Point(5, 0) should match the x-axis case\"); return results\n    if quadrant(Point(0, -3)) != 'on y axis':\n        results.append(\"FAIL:Point(0, -3) should match the y-axis case\"); return results\n    if quadrant(Point(2, 3)) != 'q1':\n        results.append(\"FAIL:Point(2, 3) should be q1\"); return results\n    if quadrant(Point(-2, 3)) != 'q2':\n        results.append(\"FAIL:Point(-2, 3) should be q2\"); return results\n    if quadrant(Point(-2, -3)) != 'q3':\n        results.append(\"FAIL:Point(-2, -3) should be q3\"); return results\n    if quadrant(Point(2, -3)) != 'q4':\n        results.append(\"FAIL:Point(2, -3) should be q4\"); return results\n    results.append(\"PASS:class pattern matches all branches\")\n    return results",
            param,
            null,
            null);
    }
}
