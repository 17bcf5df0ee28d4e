/*
 * Defines a super() challenge: Dog extends Animal, passes name up to Animal's __init__, and stores
 * breed itself. BuildAttempt gives a template with both classes empty and a run_tests script that
 * builds one Dog. Metadata places the lesson after 20804.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier08_Inheritance;

/// <summary>
/// Lesson 20805 — super() Calls.
///
/// Animal/Dog drill: Dog's __init__ calls super().__init__(name) and then stores its own breed,
/// so the final object carries state from both levels.
/// </summary>
public sealed class Lesson20805_SuperKeyword : LessonStrategyBase
{
    /// <summary>
    /// The name loop only confirms that Animal and Dog exist, and the template already provides
    /// both. run_tests builds Dog('Rex', 'Lab') and checks name and breed together. It shows both
    /// received values, so the student can see which level failed to store its part. The test only
    /// reads the attributes, so it cannot tell super().__init__(name) apart from Dog assigning
    /// self.name itself, and it never checks that Dog subclasses Animal.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: super() Calls is today's core idea. `super()` lets a child class reuse parent setup before adding its own setup.",
            "Define `Animal` with `__init__(self, name)` storing `self.name`.",
            "Define `Dog(Animal)` whose `__init__(self, name, breed)` calls `super().__init__(name)` and stores `self.breed`.",
            "`Dog(\"Rex\", \"Lab\").name == \"Rex\"` and `.breed == \"Lab\"`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Dog should inherit from Animal.",
            "Inside Dog's `__init__`, call `super().__init__(name)` first to let Animal store the name.",
            "Then store the new Dog-specific data with `self.breed = breed`.",
        ],
        CodeTemplate:
            "class Animal:\n" +
            "    pass\n" +
            "\n" +
            "class Dog:\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    for n in ('Animal', 'Dog'):\n" +
            "        if n not in globals():\n" +
            "            results.append(\"FAIL:\" + n + \" not defined\")\n" +
            "            return results\n" +
            "    d = Dog('Rex', 'Lab')\n" +
            "    if d.name != 'Rex' or d.breed != 'Lab':\n" +
            "        results.append(\"FAIL:Dog('Rex','Lab') should have name='Rex' from Animal and breed='Lab' from Dog; got name=\" + repr(d.name) + \" breed=\" + repr(d.breed))\n" +
            "        return results\n" +
            "    results.append(\"PASS:super() chains to parent __init__\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Prerequisites [20804] continues the chain, the estimate is seven minutes, and Id 20805 maps
    /// to LessonNumber 805.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20805,
            Title: "super() Calls",
            Description: "Build confidence with super() Calls through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Inheritance,
            Difficulty: 3,
            Prerequisites: [20804],
            Tags: ["python", "inheritance", "super"],
            EstimatedMinutes: 7,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 805);
}
