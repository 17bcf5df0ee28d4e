/*
 * Builds a randomized challenge where the learner assigns a picked integer to a picked
 * module-level name. The same name and value are written into the steps, hints, stub comment and
 * Python test source. The test then checks the name through globals().
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Assign an integer to a named variable.
public sealed class Lesson20103_VarInt : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string varName = Pick(rng, CommonIdentifiers);
        // The upper bound of rng.Next is exclusive, so the value is always a two-digit integer
        // from 10 to 99.
        int value = rng.Next(10, 100);
        var steps = new[]
        {
            "Concept first: Integer Variable is today's core idea. A variable is a name you can use later to find a value again.",
            $"At the top level of your file, assign the integer `{value}` to a name called `{varName}`.",
            "Top level means the line is not indented inside a function.",
        };
        // The stub contains only a comment line; the learner writes the assignment at top level
        // below it.
        string stub = $"# Assign the integer to {varName} on the next line.\n";
        // The isinstance(v, bool) clause is needed because Python's bool subclasses int. Without
        // it, True would pass the int check and be reported as a wrong value instead of a wrong
        // type. A str such as '42' fails the type check before any value comparison.
        string tests =
            $"def run_tests():\n" +
            $"    results = []\n" +
            $"    if '{varName}' not in globals():\n" +
            $"        results.append(\"FAIL:no module-level name '{varName}' was defined\")\n" +
            $"        return results\n" +
            $"    v = globals()['{varName}']\n" +
            $"    if not isinstance(v, int) or isinstance(v, bool):\n" +
            $"        results.append(\"FAIL:'{varName}' must be an int, got \" + type(v).__name__)\n" +
            $"    elif v != {value}:\n" +
            $"        results.append(\"FAIL:expected {value} but got \" + repr(v))\n" +
            $"    else:\n" +
            $"        results.append(\"PASS:'{varName}' is {value}\")\n" +
            $"    return results";
        // The context stores the value as a C# int, not as text.
        var ctx = new Dictionary<string, object?> { ["name"] = varName, ["value"] = value };
        return new BuiltAttempt(steps,
            new[]
            {
                $"Use the assignment shape `{varName} = {value}`.",
                "No quotes around the number. Quotes would make it a string, not an integer.",
            }, stub, tests, ctx);
    }
    /// <summary>
    /// Ordering 103 and the int array { 20102 } place this first among the variable lessons shown.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20103, "Integer Variable", "Build confidence with Integer Variable through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Variables, 1, new[] { 20102 }, new[] { "python", "beginner", "variables", "int" }, 4, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 103, LessonShape.ClassMembers, LessonPreprocessor.None);
}
