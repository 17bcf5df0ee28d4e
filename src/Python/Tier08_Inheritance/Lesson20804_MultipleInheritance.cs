/*
 * Defines a multiple-inheritance challenge where Duck, with no body of its own, gets move from
 * Walker and swim from Swimmer. BuildAttempt supplies a template that already declares all three
 * classes empty, and a run_tests script that checks the class relationship before calling either
 * method. Metadata places the lesson after 20803.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier08_Inheritance;

/// <summary>
/// Lesson 20804 — Multiple Inheritance &amp; MRO.
///
/// Mixin pattern: `move` and `swim` are defined on separate parent classes, and
/// Duck(Walker, Swimmer) inherits both.
/// </summary>
public sealed class Lesson20804_MultipleInheritance : LessonStrategyBase
{
    /// <summary>
    /// The name loop stops at the first missing class, but the template already defines Walker,
    /// Swimmer and Duck, so the loop only catches a deleted class. The issubclass check runs next
    /// and needs both parents listed, so class Duck(Walker) alone fails with a message showing the
    /// expected header. Only after that is a Duck built and its methods called, expecting 'walking'
    /// and 'swimming'. The two parents define different method names, so the base order in
    /// Duck(Walker, Swimmer) changes neither result. No case here has both parents defining the
    /// same name.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Multiple Inheritance & MRO is today's core idea. Multiple inheritance lets one class reuse behavior from more than one parent class.",
            "Define class `Walker` with method `move(self)` returning `\"walking\"`.",
            "Define class `Swimmer` with method `swim(self)` returning `\"swimming\"`.",
            "Define class `Duck(Walker, Swimmer)` that inherits both — no body needed (`pass`).",
            "An instance of `Duck` must support both `.move()` and `.swim()`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Give Walker one method: `move`.",
            "Give Swimmer one method: `swim`.",
            "`class Duck(Walker, Swimmer): pass` is enough because Duck receives both parent methods.",
            "This simple form is often called using mixins: small parent classes that add one ability.",
        ],
        CodeTemplate:
            "class Walker:\n" +
            "    pass\n" +
            "\n" +
            "class Swimmer:\n" +
            "    pass\n" +
            "\n" +
            "class Duck:\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    for n in ('Walker', 'Swimmer', 'Duck'):\n" +
            "        if n not in globals():\n" +
            "            results.append(\"FAIL:\" + n + \" not defined\")\n" +
            "            return results\n" +
            "    if not (issubclass(Duck, Walker) and issubclass(Duck, Swimmer)):\n" +
            "        results.append(\"FAIL:Duck must inherit from both Walker and Swimmer; use class Duck(Walker, Swimmer):\")\n" +
            "        return results\n" +
            "    d = Duck()\n" +
            "    if d.move() != 'walking':\n" +
            "        results.append(\"FAIL:duck.move() expected 'walking'; Duck should inherit move from Walker, got \" + repr(d.move()))\n" +
            "        return results\n" +
            "    if d.swim() != 'swimming':\n" +
            "        results.append(\"FAIL:duck.swim() expected 'swimming'; Duck should inherit swim from Swimmer, got \" + repr(d.swim()))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Duck inherits both mixins\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Tags include mro and mixins. Difficulty is 3, the estimate is eight minutes, and
    /// LessonNumber is 804.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20804,
            Title: "Multiple Inheritance & MRO",
            Description: "Build confidence with Multiple Inheritance & MRO through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Inheritance,
            Difficulty: 3,
            Prerequisites: [20803],
            Tags: ["python", "inheritance", "mro", "mixins"],
            EstimatedMinutes: 8,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 804);
}
