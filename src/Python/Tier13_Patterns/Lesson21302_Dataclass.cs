/*
 * Defines a lesson on frozen dataclasses as value records. BuildAttempt returns fixed
 * instructions, hints, a starter that holds only the dataclasses import, and a CPython test
 * script. The script checks that User exists, that equal fields give equal instances, and that
 * assignment raises, returning at the first failure.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier13_Patterns;

public sealed class Lesson21302_Dataclass : LessonStrategyBase
{
    /// <summary>
    /// Tags mention dataclass and records, and Prerequisites requires lesson 21301.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21302,
        Title: "@dataclass (Records)",
        Description: "Build confidence with @dataclass (Records) through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Patterns,
        Difficulty: 3,
        Prerequisites: new[] { 21301 },
        Tags: new[] { "python", "dataclass", "records" },
        EstimatedMinutes: 7,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1302);

    /// <summary>
    /// Produces the same attempt on every call; rng is not used.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Empty because the test values are fixed in the script.
        var param = new Dictionary<string, object?>();
        // User('Ada', 5) is built positionally, so the fields must be declared as name and then
        // score. Two separately built instances compare equal only with the generated __eq__,
        // because default object equality compares identity. A frozen dataclass raises
        // FrozenInstanceError, a subclass of AttributeError, on assignment. The script catches any
        // Exception, so any error from a.score = 10 counts as rejection.
        return new BuiltAttempt(
            new[] {
                "Concept first: @dataclass (Records) is today's core idea. A dataclass is a shortcut for small data-holding classes.",
                "Use `from dataclasses import dataclass`.",
                "Define `@dataclass(frozen=True) class User:` with fields `name: str` and `score: int`.",
                "Two `User` instances with the same fields must compare equal; assigning to a field must raise.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Place `@dataclass(frozen=True)` directly above `class User:`.",
                "Inside the class, list the fields as annotations: `name: str` and `score: int`.",
                "`frozen=True` makes instances immutable, so field assignment should fail.",
                "Equality is generated automatically from the fields.",
            },
            "from dataclasses import dataclass\n\n# Define @dataclass class User below\n",
            "def run_tests():\n    results = []\n    if 'User' not in globals():\n        results.append(\"FAIL:User class not defined\")\n        return results\n    a = User('Ada', 5)\n    b = User('Ada', 5)\n    if a != b:\n        results.append(\"FAIL:two User instances with the same field values should compare equal\")\n        return results\n    raised = False\n    try:\n        a.score = 10\n    except Exception:\n        raised = True\n    if not raised:\n        results.append(\"FAIL:frozen dataclass should reject attribute writes like a.score = 10\")\n        return results\n    results.append(\"PASS:dataclass(frozen=True) provides equality + immutability\")\n    return results",
            param,
            null,
            null);
    }
}
