/*
 * Defines a challenge where BankAccount keeps its amount in an attribute with one leading
 * underscore and returns it through get_amount. BuildAttempt gives the instructions, hints about
 * the naming convention, a bare starter class and a run_tests script. Metadata places the lesson
 * after 20705.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20706 — _private Convention.
///
/// BankAccount storing its amount in a single-underscore attribute (_amount) and exposing it
/// through get_amount().
/// </summary>
public sealed class Lesson20706_PrivateAttribute : LessonStrategyBase
{
    /// <summary>
    /// run_tests reads a._amount from outside the class, which Python allows because one leading
    /// underscore is only a naming convention. That makes the exact attribute name part of the
    /// grade, so storing it as amount, or as __amount (which Python name-mangles), would not pass.
    /// The stored value is checked before the getter, so a wrong attribute name is reported before
    /// get_amount is called. Both checks expect 100, the value passed to BankAccount(100).
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: _private Convention is today's core idea. Python privacy is mostly a team agreement, not a locked door.",
            "Define `BankAccount(amount)` storing the amount as `self._amount` (single underscore).",
            "Expose a `get_amount(self)` method that returns `self._amount`.",
            "(Python doesn't enforce privacy; the underscore is a convention that says \"hands off\".)",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Same constructor pattern as before, but name the attribute `_amount`.",
            "The leading underscore tells other programmers this is internal.",
            "Methods inside the class can read and return `_amount` as usual.",
        ],
        CodeTemplate:
            "class BankAccount:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'BankAccount' not in globals():\n" +
            "        results.append(\"FAIL:BankAccount class not defined\")\n" +
            "        return results\n" +
            "    a = BankAccount(100)\n" +
            "    if a._amount != 100:\n" +
            "        results.append(\"FAIL:BankAccount should store amount in self._amount, got \" + repr(a._amount))\n" +
            "        return results\n" +
            "    if a.get_amount() != 100:\n" +
            "        results.append(\"FAIL:get_amount() should return self._amount, got \" + repr(a.get_amount()))\n" +
            "        return results\n" +
            "    results.append(\"PASS:_amount stored and exposed\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Five minutes makes this the shortest of these Tier 7 challenges. It carries the private tag,
    /// and LessonNumber is 706.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20706,
            Title: "_private Convention",
            Description: "Build confidence with _private Convention through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 2,
            Prerequisites: [20705],
            Tags: ["python", "classes", "private"],
            EstimatedMinutes: 5,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 706);
}
