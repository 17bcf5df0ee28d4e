/*
 * Builds the custom exception lesson, where WithdrawTooMuchError subclasses Exception. withdraw
 * either returns the new balance or raises that error when amount exceeds balance. The CPython
 * test script checks the class, then a normal withdrawal, then an overdraft, returning at the
 * first failure.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier10_Exceptions;

public sealed class Lesson21002_CustomException : LessonStrategyBase
{
    /// <summary>
    /// Rank, minutes and Exceptions category match the two lessons before it, and the integer array
    /// names 21001.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        21002, "Custom Exception Class",
        "Build confidence with Custom Exception Class through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Exceptions, 2,
        new[] { 21001 },
        new[] { "python", "exceptions", "custom" },
        EstimatedMinutes: 6,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1002,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The first check short-circuits, so issubclass runs only once the name is known to exist.
        // withdraw(100, 30) must return 70. withdraw(50, 100) must raise WithdrawTooMuchError, and
        // any other exception type leaves the try uncaught rather than becoming a FAIL entry. This
        // starter already defines the exception class, so its withdraw, which returns None, fails
        // at the 70 check. Under the amount > balance rule an equal amount and balance is allowed,
        // and that case is not tested.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Custom Exception Class is today's core idea. A custom exception gives a specific name to a specific problem in your app.",
                "Define a class `WithdrawTooMuchError` that inherits from `Exception`.",
                "Define `withdraw(balance, amount)` that returns `balance - amount`, but raises `WithdrawTooMuchError` if `amount > balance`.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. The exception class can be tiny: inherit from `Exception` and use `pass`.",
                "Check the invalid case before subtracting.",
                "Use `raise WithdrawTooMuchError(...)` when the withdrawal is too large.",
                "If the amount is allowed, return the new balance.",
            },
            "class WithdrawTooMuchError(Exception):\n    pass\n\ndef withdraw(balance, amount):\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'WithdrawTooMuchError' not in globals() or not issubclass(WithdrawTooMuchError, Exception):\n" +
            "        results.append(\"FAIL:WithdrawTooMuchError must inherit from Exception\")\n" +
            "        return results\n" +
            "    if withdraw(100, 30) != 70:\n" +
            "        results.append(\"FAIL:withdraw(100, 30) expected 70; normal withdrawals should return balance - amount\")\n" +
            "        return results\n" +
            "    raised = False\n" +
            "    try:\n" +
            "        withdraw(50, 100)\n" +
            "    except WithdrawTooMuchError:\n" +
            "        raised = True\n" +
            "    if not raised:\n" +
            "        results.append(\"FAIL:over-withdraw should raise WithdrawTooMuchError before subtracting\")\n" +
            "        return results\n" +
            "    results.append(\"PASS:custom exception raised correctly\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
