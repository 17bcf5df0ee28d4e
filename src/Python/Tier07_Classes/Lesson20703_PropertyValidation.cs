/*
 * Defines a challenge where Account exposes balance as a property, and its setter stores any
 * negative value as 0. BuildAttempt teaches the @property and @<name>.setter recipe inside the
 * instructions. Its hints end with a complete skeleton, and its run_tests script sets and reads
 * balance several times, in order, on one object. Metadata raises the difficulty to 3 and places
 * the lesson after 20702.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20703 — @property with Clamping.
///
/// Account with balance getter/setter clamping negative to 0.
/// </summary>
public sealed class Lesson20703_PropertyValidation : LessonStrategyBase
{
    /// <summary>
    /// The instruction list mixes plain steps with a bold heading entry and two bullet entries that
    /// start with two spaces. Each is a separate element, so removing one shifts the rest. The last
    /// hint is a full answer fenced with triple backticks. run_tests follows one sequence:
    /// Account(50) reads 50, setting 200 reads 200, setting -1 reads 0, and setting 75 reads 75.
    /// The final step checks that a positive value after a clamp is stored unchanged, so the setter
    /// must not keep 0 once it has clamped. Negative input is only tested through the setter,
    /// because the constructor receives a positive 50. Each failure returns at once with repr of
    /// the value read.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions:
        [
            "Concept first: @property with Clamping is today's core idea. A property lets outside code read and assign an attribute while your class controls what really gets stored.",
            "Define `Account` with `__init__(self, balance)` storing the balance internally as `self._balance`.",
            "Expose `balance` as a *managed attribute* — reading `account.balance` should return `self._balance`, and assigning `account.balance = x` should *clamp negative values to 0* before storing (a positive `x` stores unchanged).",
            "**New syntax you'll need (covered in depth in Tier 12; for now follow the recipe):**",
            "  • `@property` — written on the line above a getter method. Lets callers read `account.balance` without parentheses.",
            "  • `@<name>.setter` — written on the line above a setter method with the same name. Runs whenever someone writes `account.balance = x`.",
        ],
        Hints:
        [
            "Start with the concept: describe the behavior first, then map it to Python syntax. Build it in pieces: first `__init__`, then the getter, then the setter.",
            "The clamping rule is the only logic in the setter: any negative input becomes `0`, anything else is stored as-is.",
            "A shorter version of the setter body uses `max(value, 0)` — Python's built-in `max` returns the larger of two numbers, so `max(-5, 0)` is `0` and `max(7, 0)` is `7`.",
            "Last-resort skeleton:\n" +
            "```\n" +
            "class Account:\n" +
            "    def __init__(self, balance):\n" +
            "        self._balance = balance\n" +
            "\n" +
            "    @property\n" +
            "    def balance(self):\n" +
            "        return self._balance\n" +
            "\n" +
            "    @balance.setter\n" +
            "    def balance(self, value):\n" +
            "        if value < 0:\n" +
            "            self._balance = 0\n" +
            "        else:\n" +
            "            self._balance = value\n" +
            "```",
        ],
        CodeTemplate:
            "class Account:\n" +
            "    # TODO: add the members this lesson asks for\n" +
            "    pass\n",
        TestCode:
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Account' not in globals():\n" +
            "        results.append(\"FAIL:Account class not defined\")\n" +
            "        return results\n" +
            "    a = Account(50)\n" +
            "    if a.balance != 50:\n" +
            "        results.append(\"FAIL:initial balance should read back as 50; check __init__ and the @property getter, got \" + repr(a.balance))\n" +
            "        return results\n" +
            "    a.balance = 200\n" +
            "    if a.balance != 200:\n" +
            "        results.append(\"FAIL:after setting balance to 200, getter should return 200; check the setter stores positive values, got \" + repr(a.balance))\n" +
            "        return results\n" +
            "    a.balance = -1\n" +
            "    if a.balance != 0:\n" +
            "        results.append(\"FAIL:after setting balance to -1, the setter should clamp it to 0, got \" + repr(a.balance))\n" +
            "        return results\n" +
            "    a.balance = 75\n" +
            "    if a.balance != 75:\n" +
            "        results.append(\"FAIL:after set to 75, balance should be 75, got \" + repr(a.balance))\n" +
            "        return results\n" +
            "    results.append(\"PASS:property getter + clamping setter\")\n" +
            "    return results",
        Seed: new Dictionary<string, object>()
    );

    /// <summary>
    /// Difficulty 3 is one step above 20702. Eight minutes ties with 20704 as the longest of these
    /// Tier 7 challenges, and LessonNumber is 703.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20703,
            Title: "@property with Clamping",
            Description: "Build confidence with @property with Clamping through clear practice steps, so you can reuse the pattern in new Python problems.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [20702],
            Tags: ["python", "classes", "property"],
            EstimatedMinutes: 8,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 703);
}
