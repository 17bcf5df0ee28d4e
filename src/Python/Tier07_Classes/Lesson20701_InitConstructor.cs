/*
 * Defines a challenge where the Rectangle constructor takes width and height, stores both and
 * computes area in advance. BuildAttempt carries the instructions, the hints, a bare starter class
 * and a run_tests script that checks two rectangles. Metadata chains the lesson after 20700.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20701 — __init__ constructor.
///
/// Constructor with several args + computed attribute (area from width/height).
/// </summary>
public sealed class Lesson20701_InitConstructor : LessonStrategyBase
{
    /// <summary>
    /// run_tests checks Rectangle(3, 4) first, and all three attributes must match together: width
    /// 3, height 4, area 12. The failure text shows all three received values. The second case,
    /// Rectangle(0, 5), expects area 0 because 0 * 5 = 0. An area fixed at 12, or one that ignores
    /// width, can pass the first case but fails here. Each failure returns at once, so the list
    /// ends with one FAIL: entry or one PASS: entry.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: __init__ with Multiple Args is today's core idea. `__init__` can accept more than one piece of startup data.",
            "Define `Rectangle` with `__init__(self, width, height)`.",
            "Store `width` and `height`, and pre-compute `self.area = width * height`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Inside `__init__`, store `width` on `self.width`.",
            "Store `height` on `self.height`.",
            "Compute `self.area` from the two stored dimensions.",
        ],
        CodeTemplate:
            "class Rectangle:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Rectangle' not in globals():\n" +
            "        results.append(\"FAIL:Rectangle class not defined\")\n" +
            "        return results\n" +
            "    r = Rectangle(3, 4)\n" +
            "    if r.width != 3 or r.height != 4 or r.area != 12:\n" +
            "        results.append(\"FAIL:Rectangle(3,4) should store width=3, height=4, area=12; got w=\" + repr(r.width) + \" h=\" + repr(r.height) + \" area=\" + repr(r.area))\n" +
            "        return results\n" +
            "    r2 = Rectangle(0, 5)\n" +
            "    if r2.area != 0:\n" +
            "        results.append(\"FAIL:Rectangle(0,5).area expected 0; area should be width * height, got \" + repr(r2.area))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Rectangle stores width/height and computes area\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Difficulty 2 and seven minutes match 20700. Prerequisites [20701's predecessor, 20700]
    /// continues the chain, and Id 20701 maps to LessonNumber 701.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20701,
            Title: "__init__ with Multiple Args",
            Description: "Build confidence with __init__ with Multiple Args through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 2,
            Prerequisites: [20700],
            Tags: ["python", "classes", "init"],
            EstimatedMinutes: 7,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 701);
}
