/*
 * Builds a randomized challenge where the learner assigns True or False to a name picked from a
 * fixed list. The chosen value is rendered once in Python spelling and reused in the steps, hints,
 * stub comment and the Python test source, which checks the type first and then the value.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier01_Foundations;

// Assign a boolean to a named variable.
public sealed class Lesson20105_VarBool : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string varName = Pick(rng, new[] { "is_active", "has_pet", "is_admin", "ready", "verified" });
        // Next(0, 2) returns 0 or 1, giving True and False with equal odds. bs holds the
        // capitalized Python spelling, because Python's booleans are written True and False.
        bool value = rng.Next(0, 2) == 1;
        string bs = value ? "True" : "False";
        var steps = new[]
        {
            "Concept first: Bool Variable is today's core idea. A `bool` answers a yes/no question in code.",
            $"Assign the boolean `{bs}` to `{varName}`.",
            "Python's booleans are `True` and `False` — capitalized, with no quotes.",
        };
        // The type check comes first, so 1 or "True" fails as a wrong type. The value check then
        // uses "is not", which is exact because True and False are the only bool objects in
        // Python.
        string tests =
            $"def run_tests():\n" +
            $"    results = []\n" +
            $"    if '{varName}' not in globals():\n" +
            $"        results.append(\"FAIL:no module-level name '{varName}' was defined\")\n" +
            $"        return results\n" +
            $"    v = globals()['{varName}']\n" +
            $"    if not isinstance(v, bool):\n" +
            $"        results.append(\"FAIL:'{varName}' must be a bool, got \" + type(v).__name__)\n" +
            $"    elif v is not {bs}:\n" +
            $"        results.append(\"FAIL:expected {bs} but got \" + repr(v))\n" +
            $"    else:\n" +
            $"        results.append(\"PASS:'{varName}' is {bs}\")\n" +
            $"    return results";
        // The context holds the C# bool, while bs supplies every piece of Python text.
        var ctx = new Dictionary<string, object?> { ["name"] = varName, ["value"] = value };
        // The stub comment passed last already names the required value and variable.
        return new BuiltAttempt(steps,
            new[]
            {
                $"Use the assignment shape `{varName} = {bs}`.",
                "Capital T / capital F matters in Python.",
                "No quotes. `\"True\"` is text, but `True` is a boolean.",
            }, $"# Assign {bs} to {varName}.\n", tests, ctx);
    }
    /// <summary>
    /// Ordering 105 and the int array { 20104 } follow the float lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(20105, "Bool Variable", "Build confidence with Bool Variable through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Variables, 1, new[] { 20104 }, new[] { "python", "beginner", "variables", "bool" }, 4, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 105, LessonShape.ClassMembers, LessonPreprocessor.None);
}
