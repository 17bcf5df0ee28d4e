/*
 * Builds the keyword-argument challenge, where make_user(name, role, active) returns a dict. The
 * Python test string calls the function once positionally and once with named arguments in a
 * different order. BuildAttempt returns the stub, four hints, explanation and tests as one
 * BuiltAttempt, and the test stops at the first failed comparison.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier04_Functions;

public sealed class Lesson20403_KeywordArgs : LessonStrategyBase
{
    /// <summary>
    /// Difficulty rises to 2 here, after the Difficulty 1 lessons 20400 to 20402.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 20403, Title: "Keyword Arguments",
        Description: "Build confidence with Keyword Arguments through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Methods, Difficulty: 2, Prerequisites: new[] { 20402 },
        Tags: new[] { "python", "functions", "kwargs" },
        EstimatedMinutes: 6, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 403,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def make_user(name, role, active):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Keyword Arguments is today's core idea. Keyword arguments let a caller name which value goes with which parameter.",
            "Define `make_user(name, role, active)` that returns a dict `{\"name\": ..., \"role\": ..., \"active\": ...}`.",
            "Tests will call it positionally **and** with keyword arguments — both must work.",
            "You do not need special syntax in the function body; just use the parameter names."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. All normal Python functions accept keyword arguments by parameter name automatically.", "Build a dict with exactly three keys: `\"name\"`, `\"role\"`, and `\"active\"`.", "Return the dict; don't print it." };
        // Both calls run before either result is compared, so an error raised by the keyword call
        // stops run_tests before any comparison. Python dict equality ignores key order, so only
        // the three keys and their values matter. Even with role='user' named first, b must equal
        // {'name': 'Linus', 'role': 'user', 'active': False}.
        var tests = @"def run_tests():
    results = []
    if 'make_user' not in globals() or not callable(make_user):
        results.append(""FAIL:make_user() not defined"")
        return results
    a = make_user('Ada', 'admin', True)
    b = make_user(role='user', name='Linus', active=False)
    if a != {'name': 'Ada', 'role': 'admin', 'active': True}:
        results.append(""FAIL:positional call should copy name, role, and active into a dict; got "" + repr(a))
        return results
    if b != {'name': 'Linus', 'role': 'user', 'active': False}:
        results.append(""FAIL:keyword call should work even when arguments are named out of order; got "" + repr(b))
        return results
    results.append(""PASS:make_user accepts positional and keyword forms"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
