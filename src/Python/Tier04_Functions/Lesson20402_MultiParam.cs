/*
 * Builds the two-parameter challenge, in which area(width, height) must return the product of its
 * inputs. BuildAttempt places the stub, hints, explanation and a Python test string into one
 * BuiltAttempt. The test loops over (width, height, expected) triples and reports each mismatch
 * separately.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier04_Functions;

public sealed class Lesson20402_MultiParam : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20402, Title: "Multiple Parameters",
        Description: "Build confidence with Multiple Parameters through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Methods, Difficulty: 1, Prerequisites: new[] { 20401 },
        Tags: new[] { "python", "functions", "parameters" },
        EstimatedMinutes: 4, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 402,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var codeSkeleton =
            "def area(width, height):\n    # TODO: apply the lesson idea with your own values\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: Multiple Parameters is today's core idea. Functions can take more than one input. Each parameter gets its own name.",
            "Define `area(width, height)` that returns the area of a rectangle.",
            "Rectangle area means width multiplied by height."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. `width` and `height` already hold the numbers passed into the function.", "Use the multiplication operator `*`.", "Return the product of the two parameters." };
        // Each tuple unpacks into w, h and exp, so for (3, 4, 12) the call area(3, 4) must return
        // 12. The case (0, 0, 0) checks that zero dimensions give zero. PASS is added only after
        // all four cases match.
        var tests = @"def run_tests():
    results = []
    if 'area' not in globals() or not callable(area):
        results.append(""FAIL:area() not defined"")
        return results
    ok = True
    for w, h, exp in [(0, 0, 0), (1, 1, 1), (3, 4, 12), (5, 7, 35)]:
        got = area(w, h)
        if got != exp:
            results.append(""FAIL:area("" + str(w) + "", "" + str(h) + "") expected "" + str(exp) + ""; multiply width by height and return the result, got "" + repr(got))
            ok = False
    if ok:
        results.append(""PASS:area = width * height"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
