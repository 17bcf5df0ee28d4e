/*
 * Builds a fixed exercise that replaces an if chain with a dictionary lookup:
 * traffic_action(color) maps three color names to actions and anything else to 'unknown'. Hints,
 * alternatives, a starter stub and a Python grading script go into a BuiltAttempt. The Random
 * argument is unused and no values are attached.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier03_ControlFlow;

public sealed class Lesson20304_DictDispatch : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {

        var hints = new[]
        {
            "Concept first: Dict Dispatch (Switch Expression) is today's core idea. This is a recipe lesson: you have not studied dictionaries deeply yet, but you can use one as a lookup table.",
            "Define `traffic_action(color)` that returns `\"go\"` for `\"green\"`, `\"slow\"` for `\"yellow\"`, `\"stop\"` for `\"red\"`, and `\"unknown\"` for anything else.",
            "Solve it with a **dictionary** (Python's key→value lookup, written `{\"key\": value, ...}`) — no `if`/`elif` chain.",
            "We'll cover dicts in depth in Tier 5; this lesson is your first taste of how Pythonistas replace switch statements.",
        };
        // The alternatives walk through a dict literal and then .get(color, default). For an
        // absent key, .get returns the fallback instead of raising KeyError.
        var alts = new[]
        {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Step 1: build a dict literal mapping each color name to its action string: green to go, yellow to slow, red to stop.",
            "Step 2: call `.get(color, \"unknown\")` on that dict.",
            "`dict.get(key, default)` returns the value for `key` if present, otherwise the default.",
        };
        const string starter = @"def traffic_action(color):
    # TODO: apply the lesson idea with your own values
    pass
";
        // The rows include 'blue' and the empty string as unknown inputs, and both expect
        // 'unknown'. Arguments and results are shown with repr, so an empty string still appears
        // as '' in a failure message. Python dict lookups are case-sensitive, and no row tests
        // other casings.
        var tests = @"def run_tests():
    results = []
    if 'traffic_action' not in globals() or not callable(traffic_action):
        results.append(""FAIL:traffic_action() not defined"")
        return results
    ok = True
    for c, exp in [('green', 'go'), ('yellow', 'slow'), ('red', 'stop'), ('blue', 'unknown'), ('', 'unknown')]:
        got = traffic_action(c)
        if got != exp:
            results.append(""FAIL:traffic_action("" + repr(c) + "") expected "" + repr(exp) + ""; check your color map and unknown fallback, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:dict dispatch covers all colors"")
    return results";
        return new BuiltAttempt(
            hints,
            alts,
            starter,
            tests,
            new Dictionary<string, object?>());
    }

    /// <summary>
    /// Difficulty 2 is passed positionally, as in the if/elif dispatch lesson 20303 that this
    /// lesson follows.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20304,
        "Dict Dispatch (Switch Expression)",
        "Build confidence with Dict Dispatch (Switch Expression) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.ControlFlow,
        2,
        Prerequisites: new[] { 20303 },
        Tags: new[] { "python", "control-flow", "dict" },
        EstimatedMinutes: 6,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 304,
        Shape: LessonShape.ClassMembers);
}
