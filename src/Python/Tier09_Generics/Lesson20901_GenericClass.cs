/*
 * Builds the generic Stack lesson, where the learner writes push, pop and peek over a last-in,
 * first-out store, with Generic[T] optional. The CPython test script drives one Stack object
 * through a fixed sequence of calls. Each later check depends on the state the earlier calls leave
 * behind, so the order of calls in the script matters.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier09_Generics;

public sealed class Lesson20901_GenericClass : LessonStrategyBase
{
    /// <summary>
    /// EstimatedMinutes is 9, the highest among these lessons, and the tags add "stack" to the
    /// generics tags.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20901, "Generic Class (Stack[T])",
        "Build confidence with Generic Class (Stack[T]) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Generics, 3,
        new[] { 20900 },
        new[] { "python", "typing", "generics", "stack" },
        EstimatedMinutes: 9,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 901,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // After pushes of 1, 2 and 3, peek must return 3 and leave it in place, and pop must then
        // return 3. Because or short-circuits, the second pop runs only if the first returned 3,
        // and it must return 2. The next pop removes 1 without being checked, which empties the
        // stack, so the following pop must raise IndexError. Any other exception type escapes the
        // try and is not turned into a FAIL entry. The starter class has no push method, so the
        // first push raises AttributeError.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Generic Class (Stack[T]) is today's core idea. A stack is a last-in, first-out container: the newest item is the first one removed.",
                "Define `Stack` (you may write `Stack(Generic[T])` if you like, but plain `Stack` is fine).",
                "Methods: `push(self, item)`, `pop(self)` (returns top item), `peek(self)` (returns top without popping).",
                "Empty `pop()` should raise `IndexError`. (Hint: `list.pop()` already does this.)",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Use a list internally as the storage, such as `self._items = []`.",
                "`push` appends to the internal list.",
                "`pop` can return `self._items.pop()`.",
                "`peek` returns `self._items[-1]` without removing it.",
            },
            "class Stack:\n    # TODO: add the members this lesson asks for\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Stack' not in globals():\n" +
            "        results.append(\"FAIL:Stack class not defined\")\n" +
            "        return results\n" +
            "    s = Stack()\n" +
            "    s.push(1); s.push(2); s.push(3)\n" +
            "    if s.peek() != 3:\n" +
            "        results.append(\"FAIL:peek expected 3; it should read the newest item without removing it, got \" + repr(s.peek()))\n" +
            "        return results\n" +
            "    if s.pop() != 3 or s.pop() != 2:\n" +
            "        results.append(\"FAIL:pop order wrong; a stack should return newest items first\")\n" +
            "        return results\n" +
            "    s.pop()  # empty now\n" +
            "    raised = False\n" +
            "    try:\n" +
            "        s.pop()\n" +
            "    except IndexError:\n" +
            "        raised = True\n" +
            "    if not raised:\n" +
            "        results.append(\"FAIL:popping empty Stack should raise IndexError\")\n" +
            "        return results\n" +
            "    results.append(\"PASS:Stack push/pop/peek works\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
