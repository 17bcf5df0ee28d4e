/*
 * Builds the context manager lesson, in which a class Audit records 'enter' and 'exit' in a list
 * handed to its constructor. The CPython test script runs two with blocks, one normal and one that
 * raises RuntimeError, each with a fresh list. After each block it compares the full list and
 * returns at the first failure.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier10_Exceptions;

// 21002: custom exception -> 21003: context manager (with statement as a class).
public sealed class Lesson21003_ContextManager : LessonStrategyBase
{
    /// <summary>
    /// Although it sits with the exceptions lessons, this lesson's category is ContextManagers, and
    /// it ranks 3 with 8 minutes.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        21003, "Context Manager (with Statement)",
        "Build confidence with Context Manager (with Statement) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.ContextManagers, 3,
        new[] { 21002 },
        new[] { "python", "exceptions", "context-manager", "with" },
        EstimatedMinutes: 8,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1003,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The normal block appends 'body' between the two Audit entries, so the expected list is
        // ['enter', 'body', 'exit']. In the second block, __exit__ must return a falsy value for
        // RuntimeError to reach the outer except. Returning True would suppress the error and
        // leave raised False, which fails even with a correct log of ['enter', 'exit']. The checks
        // never use the bound name a. The starter class lacks __enter__, so its first with
        // statement raises instead of producing a FAIL entry.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Context Manager (with Statement) is today's core idea. A context manager powers `with`: it runs setup before the block and cleanup after the block.",
                "Define class `Audit` that records every entry/exit in a `log` list passed to `__init__(self, log)`.",
                "`__enter__(self)` appends `'enter'` and returns `self`.",
                "`__exit__(self, exc_type, exc, tb)` appends `'exit'` (always) and returns `False`.",
                "Tests will use `with Audit(log) as a:` and verify the log.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Store the incoming log list on `self` during `__init__`.",
                "`__enter__` runs at the start of the `with` block.",
                "`__exit__` runs at the end, even if the block raises an error.",
                "Returning `False` from `__exit__` lets exceptions propagate normally.",
            },
            "class Audit:\n    # TODO: add the members this lesson asks for\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'Audit' not in globals():\n" +
            "        results.append(\"FAIL:Audit class not defined\")\n" +
            "        return results\n" +
            "    log = []\n" +
            "    with Audit(log) as a:\n" +
            "        log.append('body')\n" +
            "    if log != ['enter', 'body', 'exit']:\n" +
            "        results.append(\"FAIL:normal with block should log ['enter', 'body', 'exit'], got \" + repr(log))\n" +
            "        return results\n" +
            "    log = []\n" +
            "    raised = False\n" +
            "    try:\n" +
            "        with Audit(log) as a:\n" +
            "            raise RuntimeError('boom')\n" +
            "    except RuntimeError:\n" +
            "        raised = True\n" +
            "    if not raised or log != ['enter', 'exit']:\n" +
            "        results.append(\"FAIL:error with block should still log enter/exit and re-raise; log=\" + repr(log) + \", raised=\" + str(raised))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Audit context manager records entry/exit\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
