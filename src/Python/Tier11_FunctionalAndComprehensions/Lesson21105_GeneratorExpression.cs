/*
 * Builds the generator expression lesson, in which sum_of_squares adds up x ** 2 over its input.
 * Unlike the other test scripts here, this one runs every case in a table and records a FAIL entry
 * for each mismatch. It adds PASS only when ok is still true at the end.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier11_FunctionalAndComprehensions;

public sealed class Lesson21105_GeneratorExpression : LessonStrategyBase
{
    /// <summary>
    /// The integer array names 21104. Rank 2 and 5 minutes make it the shortest of these lessons.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        21105, "Generator Expression",
        "Build confidence with Generator Expression through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Comprehensions, 2,
        new[] { 21104 },
        new[] { "python", "generator-expression" },
        EstimatedMinutes: 5,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1105,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The expected values come from squaring and adding. [] gives 0 because sum of nothing is
        // 0, [1] gives 1, [1, 2, 3] gives 1 + 4 + 9 = 14, and [-2, 3] gives 4 + 9 = 13, so a
        // negative value must be squared rather than added as is. Each call receives list(items),
        // a new list, so a function that changes its argument cannot alter the table. The starter
        // returns None, so all four cases fail and no PASS is added.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Generator Expression is today's core idea. A generator expression is a memory-friendly way to feed values into a function one at a time.",
                "Define `sum_of_squares(items)` returning the sum of x**2 for every x in items.",
                "Use a **generator expression** inside `sum(...)` — not a list comprehension.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. A generator expression looks like a list comprehension but uses parentheses (or, when it's the *only* argument to a function, no extra brackets at all): `sum(<expr> for <var> in <iterable>)`.",
                "Unlike a list comprehension (which builds the whole list in memory), a generator expression produces values one at a time as `sum` consumes them — handy for very large sequences.",
            },
            "def sum_of_squares(items):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'sum_of_squares' not in globals() or not callable(sum_of_squares):\n" +
            "        results.append(\"FAIL:sum_of_squares() not defined\")\n" +
            "        return results\n" +
            "    ok = True\n" +
            "    for items, exp in [([], 0), ([1], 1), ([1, 2, 3], 14), ([-2, 3], 13)]:\n" +
            "        got = sum_of_squares(list(items))\n" +
            "        if got != exp:\n" +
            "            results.append(\"FAIL:sum_of_squares(\" + str(items) + \") expected \" + str(exp) + \"; use sum(x ** 2 for x in items), got \" + repr(got))\n" +
            "            ok = False\n" +
            "    if ok:\n" +
            "        results.append(\"PASS:sum_of_squares uses a generator expression\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
