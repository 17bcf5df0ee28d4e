/*
 * Builds a randomized challenge where the learner assigns a two-decimal float to a picked
 * module-level name. BuildAttempt derives the number, formats it once as a literal, and uses that
 * text everywhere: steps, hints, stub and the Python test, which checks type and value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Assign a float to a named variable.
public sealed class Lesson20104_VarFloat : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string varName = Pick(rng, CommonIdentifiers);
        // NextDouble lies in [0, 1), so the product plus 1 lies in [1, 100). Rounding to two
        // places gives 1.00 through 100.00. For example, a draw of 0.5 gives 50.5.
        double value = Math.Round(rng.NextDouble() * 99 + 1, 2);
        // The "0.00" format always keeps two decimals, so 50.5 becomes 50.50. InvariantCulture
        // guarantees a dot separator; a comma under another culture would turn the literal in the
        // test source into a Python tuple.
        string literal = value.ToString("0.00", CultureInfo.InvariantCulture);
        var steps = new[]
        {
            "Concept first: Float Variable is today's core idea. A `float` is a number with a decimal point, useful for prices, distances, and measurements.",
            $"At the top level, assign the float `{literal}` to a name called `{varName}`.",
            "Keep the decimal point so Python treats it as a float.",
        };
        string stub = $"# Assign the float to {varName}.\n";
        // isinstance(v, float) rejects an int, so 50 fails even when the target is 50.00. The
        // value is compared within 1e-6 rather than with ==, which tolerates binary rounding of
        // the parsed literal.
        string tests =
            $"def run_tests():\n" +
            $"    results = []\n" +
            $"    if '{varName}' not in globals():\n" +
            $"        results.append(\"FAIL:no module-level name '{varName}' was defined\")\n" +
            $"        return results\n" +
            $"    v = globals()['{varName}']\n" +
            $"    if not isinstance(v, float):\n" +
            $"        results.append(\"FAIL:'{varName}' must be a float, got \" + type(v).__name__)\n" +
            $"    elif abs(v - {literal}) > 1e-6:\n" +
            $"        results.append(\"FAIL:expected {literal} but got \" + repr(v))\n" +
            $"    else:\n" +
            $"        results.append(\"PASS:'{varName}' is {literal}\")\n" +
            $"    return results";
        // The context stores the formatted literal string, not the double, so it matches exactly
        // what the learner sees.
        var ctx = new Dictionary<string, object?> { ["name"] = varName, ["value"] = literal };
        return new BuiltAttempt(steps,
            new[]
            {
                $"Use a decimal point, for example `{varName} = {literal}`.",
                "Don't wrap it in quotes. Quotes would make it text instead of a number.",
            }, stub, tests, ctx);
    }
    /// <summary>
    /// Ordering 104 and the int array { 20103 } follow the integer lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20104, "Float Variable", "Build confidence with Float Variable through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Variables, 1, new[] { 20103 }, new[] { "python", "beginner", "variables", "float" }, 4, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 104, LessonShape.ClassMembers, LessonPreprocessor.None);
}
