/*
 * Builds the list-versus-tuple challenge with two functions, to_tuple and to_list, which convert
 * between the two sequence types. BuildAttempt returns a two-function stub, hints, explanation and
 * a Python test string as one BuiltAttempt. The test first requires both names to exist, then
 * checks one conversion in each direction and stops at the first failure.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier05_Collections;

public sealed class Lesson20506_ListVsTuple : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 20506, Title: "List vs Tuple",
        Description: "Build confidence with List vs Tuple through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Collections, Difficulty: 2, Prerequisites: new[] { 20505 },
        Tags: new[] { "python", "collections", "tuple" },
        EstimatedMinutes: 5, null, LessonKind.Challenge, Runtime: LessonGradingRuntime.CPython, 506,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Both stubs return None through pass, so the first conversion check fails until to_tuple
        // is written.
        var codeSkeleton =
            "def to_tuple(items):\n    pass\n\ndef to_list(t):\n    pass\n";
        IReadOnlyList<string> hints = new[] {
            "Concept first: List vs Tuple is today's core idea. Lists and tuples both hold ordered items. The big beginner difference is that lists are mutable and tuples are fixed after creation.",
            "Define `to_tuple(items)` that returns a tuple containing the same elements as `items`.",
            "Define `to_list(t)` that returns a list with the same elements as `t`."
        };
        IReadOnlyList<string> explanation = new[] { "Start with the concept: describe the behavior first, then map it to Python syntax. `tuple(items)` converts an iterable into a tuple.", "`list(t)` converts an iterable into a list.", "Return a new converted collection; do not change the input." };
        // The loop looks each function up through globals()[n] because its name is held in a
        // string. Each result must have the right type as well as equal contents: to_tuple([1, 2,
        // 3]) must be the tuple (1, 2, 3), and to_list((4, 5)) must be the list [4, 5].
        var tests = @"def run_tests():
    results = []
    for n in ('to_tuple', 'to_list'):
        if n not in globals() or not callable(globals()[n]):
            results.append(""FAIL:"" + n + ""() not defined"")
            return results
    a = to_tuple([1, 2, 3])
    if not isinstance(a, tuple) or a != (1, 2, 3):
        results.append(""FAIL:to_tuple([1,2,3]) should return the tuple (1,2,3), got "" + repr(a))
        return results
    b = to_list((4, 5))
    if not isinstance(b, list) or b != [4, 5]:
        results.append(""FAIL:to_list((4,5)) should return the list [4,5], got "" + repr(b))
        return results
    results.append(""PASS:list/tuple round-trip works"")
    return results";
        return new BuiltAttempt(hints, explanation, codeSkeleton, tests, new Dictionary<string, object?>());
    }
}
