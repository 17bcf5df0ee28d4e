/*
 * Defines a duck-typing challenge: the student writes a plain function, make_quack, that calls
 * quack on whatever object it receives. TestCode defines two unrelated classes, Duck and Person,
 * before run_tests, and checks make_quack with one instance of each. Metadata moves the lesson
 * into the Inheritance category after 20802.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier08_Inheritance;

/// <summary>
/// Lesson 20803 — Protocol / Duck Typing.
///
/// The student writes a standalone make_quack() function that calls quack() on Duck and Person
/// objects which share no base class — polymorphism without inheritance.
/// </summary>
public sealed class Lesson20803_ProtocolDuckTyping : LessonStrategyBase
{
    /// <summary>
    /// Duck and Person both define quack but share no base class other than object. A make_quack
    /// that checks isinstance against one of them therefore fails on the other. run_tests first
    /// confirms that make_quack exists and is callable, then compares each result with the exact
    /// string that class returns. A function that always returns 'quack!' passes Duck and fails
    /// Person. CodeTemplate is a function stub written as one string with embedded newlines. The
    /// test never passes an object without quack, so that path is not graded.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: Duck Typing is today's core idea. Duck typing means Python cares about what an object can do, not what family tree it came from.",
            "Define `make_quack(thing)` that returns `thing.quack()` for **any** object that has a `.quack()` method.",
            "There's no shared base class — duck typing means you call `.quack()` and trust it works.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Call the method directly on the parameter — no `isinstance` check, no try/except.",
            "If a caller passes something without `.quack`, Python raises `AttributeError` automatically. That's *the point* of duck typing — the contract is checked at the call site, not the type signature.",
        ],
        CodeTemplate:
            "def make_quack(thing):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
        TestCode:
            "class Duck:\n" +
            "    def quack(self):\n" +
            "        return 'quack!'\n" +
            "\n" +
            "class Person:\n" +
            "    def quack(self):\n" +
            "        return 'I am a duck (sometimes).'\n" +
            "\n" +
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'make_quack' not in globals() or not callable(make_quack):\n" +
            "        results.append(\"FAIL:make_quack() not defined\")\n" +
            "        return results\n" +
            "    if make_quack(Duck()) != 'quack!':\n" +
            "        results.append(\"FAIL:make_quack(Duck()) expected 'quack!'; call thing.quack(), got \" + repr(make_quack(Duck())))\n" +
            "        return results\n" +
            "    if make_quack(Person()) != 'I am a duck (sometimes).':\n" +
            "        results.append(\"FAIL:make_quack(Person()) should also work because Person has quack(); got \" + repr(make_quack(Person())))\n" +
            "        return results\n" +
            "    results.append(\"PASS:make_quack works on any quack-able object\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Prerequisites names 20802, and Id 20803 maps to LessonNumber 803. Difficulty 2 is below the
    /// 3 used by 20804 and 20805.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20803,
            Title: "Duck Typing",
            Description: "Build confidence with Duck Typing through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Inheritance,
            Difficulty: 2,
            Prerequisites: [20802],
            Tags: ["python", "inheritance", "duck-typing"],
            EstimatedMinutes: 6,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 803);
}
