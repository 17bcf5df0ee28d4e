/*
 * Builds a generics lesson in which largest(items) finds the greatest element through repeated >
 * comparisons and returns None for an empty list. The CPython test script checks that largest is
 * defined and callable. It then tries four inputs in order and returns at the first mismatch.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier09_Generics;

public sealed class Lesson20902_ProtocolBound : LessonStrategyBase
{
    /// <summary>
    /// The integer array names 20901, and the rank of 3 matches the other two generics lessons. The
    /// tags add duck-typing and ordering.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20902, "Generic Largest (Duck-Typed Ordering)",
        "Build confidence with Generic Largest (Duck-Typed Ordering) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Generics, 3,
        new[] { 20901 },
        new[] { "python", "typing", "generics", "duck-typing", "ordering" },
        EstimatedMinutes: 7,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 902,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // [1, 5, 3] gives 5: best starts at 1, 5 > 1 replaces it, and 3 does not. ['b', 'a', 'c']
        // gives 'c' by string ordering. [42] gives 42, since the loop over items[1:] never runs.
        // [] must give None, and the test uses is not None, so a falsy value such as 0 or ''
        // fails. The empty case is checked last, so code that cannot handle an empty list still
        // passes the first three checks. The starter returns None and fails at once on [1, 5, 3].
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Generic Largest (Duck-Typed Ordering) is today's core idea. This is the same 'best so far' idea from lists, but written so it works for any values that know how to compare with `>`.",
                "Define `largest(items)` that returns the largest element from a list.",
                "If `items` is empty there is no \"largest,\" so return `None` as a sentinel.",
                "Constraint: don't call the built-in `max()` — implement the comparison yourself with `>`. As long as the items support `>`, your function will work for ints, strings, dates, custom classes, etc. (This is Python's *duck typing* in action: the function doesn't care what `T` is, only that `T` knows how to compare.)",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Guard the empty case first: `if not items: return None`. (Recall `None` from the very first lessons — Python's \"no value\" placeholder.)",
                "Then track a `best` variable starting from `items[0]`.",
                "Loop the rest with `for x in items[1:]:` and update `best` whenever `x > best`. Return `best` at the end.",
            },
            "def largest(items):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'largest' not in globals() or not callable(largest):\n" +
            "        results.append(\"FAIL:largest() not defined\")\n" +
            "        return results\n" +
            "    if largest([1, 5, 3]) != 5:\n" +
            "        results.append(\"FAIL:largest([1, 5, 3]) should return 5\")\n" +
            "        return results\n" +
            "    if largest(['b', 'a', 'c']) != 'c':\n" +
            "        results.append(\"FAIL:largest(['b', 'a', 'c']) should return 'c'; strings can compare with > too\")\n" +
            "        return results\n" +
            "    if largest([42]) != 42:\n" +
            "        results.append(\"FAIL:single-element list should return that element\")\n" +
            "        return results\n" +
            "    if largest([]) is not None:\n" +
            "        results.append(\"FAIL:empty input should return None as the sentinel\")\n" +
            "        return results\n" +
            "    results.append(\"PASS:largest works for ints, strs, single-element, and empty\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
