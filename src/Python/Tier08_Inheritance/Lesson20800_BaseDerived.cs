/*
 * Defines the Python inheritance lesson on base and derived classes. Metadata describes the
 * lesson, and BuildAttempt returns the instructions, hints, starter source and a CPython test
 * script that grades a learner's Animal and Dog. The test script checks four things in a fixed
 * order: that both classes exist, that Dog subclasses Animal, that a Dog is an Animal instance,
 * and that the name is inherited. It stops at the first failure, so each run yields a single FAIL
 * string or a single PASS string.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier08_Inheritance;

public sealed class Lesson20800_BaseDerived : LessonStrategyBase
{
    /// <summary>
    /// The integer array refers to lesson 20707 by the same kind of number this lesson uses as its
    /// first argument. The 800 after CPython is this lesson's number with 20000 removed.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20800, "Base and Derived Class",
        "Build confidence with Base and Derived Class through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Inheritance, 2,
        new[] { 20707 },
        new[] { "python", "inheritance" },
        EstimatedMinutes: 7,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 800,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The starter defines Dog without a base class, so if run unchanged it fails at the
        // issubclass check, not at the name check. Dog('Rex') is only built once subclassing is
        // confirmed, and building it needs Animal.__init__ to accept a name.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Base and Derived Class is today's core idea. Inheritance lets a new class reuse behavior from an older class.",
                "Define a base class `Animal` with `__init__(self, name)` storing `self.name`.",
                "Define `Dog(Animal)` that inherits from `Animal` and adds nothing new.",
                "`Dog(\"Rex\").name` must equal `\"Rex\"`.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Write the parent first: `class Animal:`.",
                "Define `__init__` on Animal the same way you did in the classes tier.",
                "`class Dog(Animal):` means Dog inherits from Animal.",
                "`pass` is enough inside Dog because it reuses Animal's `__init__`.",
            },
            "class Animal:\n    pass\n\nclass Dog:\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Animal' not in globals() or 'Dog' not in globals():\n" +
            "        results.append(\"FAIL:Animal and Dog must both be defined\")\n" +
            "        return results\n" +
            "    if not issubclass(Dog, Animal):\n" +
            "        results.append(\"FAIL:Dog must inherit from Animal; use class Dog(Animal):\")\n" +
            "        return results\n" +
            "    d = Dog('Rex')\n" +
            "    if not isinstance(d, Animal):\n" +
            "        results.append(\"FAIL:Dog instance must also be an Animal\")\n" +
            "        return results\n" +
            "    if d.name != 'Rex':\n" +
            "        results.append(\"FAIL:Dog('Rex').name expected 'Rex'; Dog should reuse Animal.__init__, got \" + repr(d.name))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Dog inherits Animal's __init__\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
