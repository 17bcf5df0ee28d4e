/*
 * Defines the first class-building challenge: the student writes a Pet class whose constructor
 * stores the given name on the new instance. BuildAttempt supplies the instructions, the hints, a
 * starter class that only contains pass, and a Python run_tests script that builds one Pet and
 * checks it. Metadata places the lesson right after the decorator tutorial.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20700 — Class Definition.
///
/// Pet class with __init__ storing name. Grader instantiates a Pet and asserts the attribute
/// is populated.
/// </summary>
public sealed class Lesson20700_ClassDefinition : LessonStrategyBase
{
    /// <summary>
    /// The starter template already declares Pet, so the globals() check only catches a class that
    /// was deleted or renamed. run_tests builds Pet('Rex') and checks hasattr before it reads
    /// p.name, so a missing attribute produces a FAIL line instead of an AttributeError. It then
    /// compares the value and adds repr of whatever came back. Each path returns right after
    /// appending, so the list holds exactly one entry, either a FAIL: string or a PASS: string.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Define a Class is today's core idea. A `class` is a blueprint for making objects that carry related data together.",
            "Define a class `Pet` with an `__init__(self, name)` that stores `name` as `self.name`.",
            "An instance like `Pet(\"Rex\")` should expose `.name == \"Rex\"`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Start with `class Pet:`.",
            "Inside the class, define `__init__(self, name)`.",
            "`self` means the specific Pet object being created.",
            "Store the incoming name on the object with `self.name = name`.",
        ],
        CodeTemplate:
            "class Pet:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Pet' not in globals():\n" +
            "        results.append(\"FAIL:Pet class not defined\")\n" +
            "        return results\n" +
            "    p = Pet('Rex')\n" +
            "    if not hasattr(p, 'name'):\n" +
            "        results.append(\"FAIL:Pet should store the constructor argument on self.name\")\n" +
            "        return results\n" +
            "    if p.name != 'Rex':\n" +
            "        results.append(\"FAIL:Pet('Rex').name expected 'Rex'; check self.name = name, got \" + repr(p.name))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Pet stores name attribute\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Prerequisites [20699] puts this challenge directly after the decorator tutorial. Id 20700
    /// and LessonNumber 700 differ by 20000.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20700,
            Title: "Define a Class",
            Description: "Build confidence with Define a Class through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 2,
            Prerequisites: [20699],
            Tags: ["python", "classes", "init"],
            EstimatedMinutes: 7,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 700);
}
