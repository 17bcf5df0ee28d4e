/*
 * Builds a randomized challenge where the learner assigns a picked color string to a name picked
 * from a fixed list. The steps and hints quote the raw value. The Python test embeds the escaped
 * value and checks the type, then exact equality.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Assign a string to a named variable.
public sealed class Lesson20106_VarStr : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The name and the value come from separate lists, so a pairing such as a country name
        // holding a color can occur. Only the stored text is checked.
        string varName = Pick(rng, new[] { "city", "color", "title", "country", "language" });
        string value = Pick(rng, CommonColors);
        var steps = new[]
        {
            "Concept first: String Variable is today's core idea. A `string` is text stored in quotes.",
            $"Assign the string `\"{value}\"` to `{varName}`.",
            "Strings can use single or double quotes — either is fine as long as the text matches.",
        };
        // The escaped value appears three times in the test source and must stay identical in
        // each. The comparison is exact, with no trimming or case folding, so "Red " or "red"
        // fails when "Red" is expected.
        string tests =
            $"def run_tests():\n" +
            $"    results = []\n" +
            $"    if '{varName}' not in globals():\n" +
            $"        results.append(\"FAIL:no module-level name '{varName}' was defined\")\n" +
            $"        return results\n" +
            $"    v = globals()['{varName}']\n" +
            $"    if not isinstance(v, str):\n" +
            $"        results.append(\"FAIL:'{varName}' must be a str, got \" + type(v).__name__)\n" +
            $"    elif v != '{EscapePy(value)}':\n" +
            $"        results.append(\"FAIL:expected '{EscapePy(value)}' but got \" + repr(v))\n" +
            $"    else:\n" +
            $"        results.append(\"PASS:'{varName}' is '{EscapePy(value)}'\")\n" +
            $"    return results";
        // The context keeps the raw value, not the escaped form used in the Python source.
        var ctx = new Dictionary<string, object?> { ["name"] = varName, ["value"] = value };
        return new BuiltAttempt(steps,
            new[]
            {
                $"Use the assignment shape `{varName} = \"{value}\"`.",
                "Wrap the value in quotes.",
                "Don't add extra spaces inside the string; the grader checks the exact text.",
            }, "# Assign the string to " + varName + ".\n", tests, ctx);
    }
    /// <summary>
    /// Ordering 106 and the int array { 20105 } follow the bool lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20106, "String Variable", "Build confidence with String Variable through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Variables, 1, new[] { 20105 }, new[] { "python", "beginner", "variables", "string" }, 4, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 106, LessonShape.ClassMembers, LessonPreprocessor.None);
}
