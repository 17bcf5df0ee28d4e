/*
 * Builds a challenge where the learner assigns None to a name picked from a fixed list. No value
 * is randomized, only the name. The Python test looks the name up through globals() and checks it
 * by identity.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Assign None to a named variable.
public sealed class Lesson20107_VarNone : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string varName = Pick(rng, new[] { "winner", "selection", "next_item", "cached_value", "result" });
        var steps = new[]
        {
            "Concept first: None Variable is today's core idea. Sometimes a program needs a name before it knows the real value yet.",
            "Assign `None` to `" + varName + "`.",
            "`None` is Python's special \"no value yet\" value — capitalized, no quotes.",
        };
        // Only identity with None passes: 0, an empty string or the text "None" each produce a
        // FAIL that shows their repr. No separate type check is needed because None is a
        // singleton.
        string tests =
            $"def run_tests():\n" +
            $"    results = []\n" +
            $"    if '{varName}' not in globals():\n" +
            $"        results.append(\"FAIL:no module-level name '{varName}' was defined\")\n" +
            $"        return results\n" +
            $"    v = globals()['{varName}']\n" +
            $"    if v is None:\n" +
            $"        results.append(\"PASS:'{varName}' is None\")\n" +
            $"    else:\n" +
            $"        results.append(\"FAIL:expected None but got \" + repr(v))\n" +
            $"    return results";
        // With no random value, the context holds only the variable name.
        var ctx = new Dictionary<string, object?> { ["name"] = varName };
        return new BuiltAttempt(steps,
            new[]
            {
                $"Use the assignment shape `{varName} = None`.",
                "`None` uses a capital N.",
                "No quotes: `\"None\"` is text, but `None` means no value.",
            }, "# Assign None to " + varName + ".\n", tests, ctx);
    }
    /// <summary>
    /// Ordering 107 and the int array { 20106 } place this last among the variable lessons shown.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20107, "None Variable", "Learn how `None` marks \"no value yet\" so you can safely represent empty or not-yet-set data in Python.", LessonCategory.Variables, 1, new[] { 20106 }, new[] { "python", "beginner", "variables", "none" }, 4, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 107, LessonShape.ClassMembers, LessonPreprocessor.None);
}
