/*
 * Builds the default-parameter challenge for greet, whose result has the form "<greeting>,
 * <name>!". Unlike the other single-function stubs here, this skeleton already declares
 * greeting="Hello", so the learner writes only the body. BuildAttempt returns the stub, hints,
 * explanation and a Python test string as one BuiltAttempt. The tests check the default, a
 * positional override and a keyword call in turn, stopping at the first mismatch.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier04_Functions;

public sealed class Lesson20404_DefaultParams : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20404, Title: "Default Parameter Values",
        Description: "Build confidence with Default Parameter Values through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Methods, Difficulty: 2, Prerequisites: new[] { 20403 },
        Tags: new[] { "python", "functions", "defaults" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 404,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The escaped quotes produce def greet(name, greeting="Hello"): in the Python source, with
        // pass as the body.
        var codeSkeleton =
            "def greet(name, greeting=\"Hello\"):\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Default Parameter Values is today's core idea. A default parameter is a backup value Python uses when the caller leaves an argument out.",
            "Define `greet(name, greeting)` that returns the string `\"<greeting>, <name>!\"` (e.g. `\"Hello, Ada!\"`).",
            "Give `greeting` a default value of `\"Hello\"` so callers can omit it: `greet(\"Ada\")` → `\"Hello, Ada!\"`.",
            "Calls that pass a different greeting (`greet(\"Ada\", \"Howdy\")`) should use that one instead."
        };
        // The last step warns against mutable defaults because Python evaluates a default once,
        // when the def runs, so a list default would be shared across calls.
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. Default values go after the parameter name with `=`, e.g. `def f(x, y=10):`.", "Here the header should include `greeting=\"Hello\"`.", "Build the result with an f-string.", "Defaults should be immutable values (strings, numbers, tuples) — never lists or dicts." };
        // Each failure message calls greet again to show the actual value, so a failing case runs
        // the function twice. greet('Ada') must fall back to 'Hello' and give 'Hello, Ada!', while
        // greet('Ada', 'Howdy') must give 'Howdy, Ada!'.
        var tests = @"def run_tests():
    results = []
    if 'greet' not in globals() or not callable(greet):
        results.append(""FAIL:greet() not defined"")
        return results
    if greet('Ada') != 'Hello, Ada!':
        results.append(""FAIL:greet('Ada') should use the default greeting 'Hello', got "" + repr(greet('Ada')))
        return results
    if greet('Ada', 'Howdy') != 'Howdy, Ada!':
        results.append(""FAIL:greet('Ada', 'Howdy') should use the custom greeting, got "" + repr(greet('Ada', 'Howdy')))
        return results
    if greet(name='Linus', greeting='Cheers') != 'Cheers, Linus!':
        results.append(""FAIL:keyword call should also use the named greeting and name, got "" + repr(greet(name='Linus', greeting='Cheers')))
        return results
    results.append(""PASS:greet uses defaults and overrides correctly"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
