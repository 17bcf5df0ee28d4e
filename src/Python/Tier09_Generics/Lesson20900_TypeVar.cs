/*
 * Builds the first generics lesson, on a TypeVar named T and a function first that returns the
 * head of a list. Its CPython test script confirms that T and a callable first exist. It then
 * calls first on an int list and a string list, stopping at the first failure.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier09_Generics;

public sealed class Lesson20900_TypeVar : LessonStrategyBase
{
    /// <summary>
    /// The category switches to Generics and the rank to 3. The shape, grading runtime and
    /// preprocessor stay the same as in the inheritance lessons.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20900, "TypeVar — Generic Function",
        "Build confidence with TypeVar — Generic Function through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Generics, 3,
        new[] { 20805 },
        new[] { "python", "typing", "generics" },
        EstimatedMinutes: 7,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 900,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Only the presence of the global name T is tested, not that it is a TypeVar, and
        // annotations are never inspected. Grading therefore rests on behavior: first([1, 2, 3])
        // must return 1 and first(['a', 'b']) must return 'a'. first is never called with an empty
        // list, so its behavior there is left to the learner. The starter holds only the import
        // and a comment, so it fails at the T check.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: TypeVar — Generic Function is today's core idea. A `TypeVar` is a type-hint placeholder: it says 'whatever type goes in is the same type that comes out.'",
                "Define `T = TypeVar(\"T\")` (import from `typing`).",
                "Define `first(items: list[T]) -> T` returning the first element of the list.",
                "Type hints don't affect runtime behavior — they just document intent.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Import the building block: `from typing import TypeVar`.",
                "Create a TypeVar at module scope: `T = TypeVar(\"T\")` — the string must match the variable name by convention.",
                "Annotate the parameter as `list[T]` and the return type as `T`. Use `items[0]` to grab the first element.",
            },
            "from typing import TypeVar\n\n# Define T and first below\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'T' not in globals():\n" +
            "        results.append(\"FAIL:TypeVar T not defined; add T = TypeVar('T') at module scope\")\n" +
            "        return results\n" +
            "    if 'first' not in globals() or not callable(first):\n" +
            "        results.append(\"FAIL:first() not defined\")\n" +
            "        return results\n" +
            "    if first([1, 2, 3]) != 1:\n" +
            "        results.append(\"FAIL:first([1,2,3]) expected 1; return items[0]\")\n" +
            "        return results\n" +
            "    if first(['a', 'b']) != 'a':\n" +
            "        results.append(\"FAIL:first(['a','b']) expected 'a'; the same function should work for strings too\")\n" +
            "        return results\n" +
            "    results.append(\"PASS:TypeVar + generic first() works\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
