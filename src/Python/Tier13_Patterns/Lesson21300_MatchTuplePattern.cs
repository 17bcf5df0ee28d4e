/*
 * Defines one Python lesson on tuple patterns in `match`/`case`. Its metadata record sits
 * alongside a BuildAttempt override that returns the instruction text, hints, a starter stub and a
 * Python grading script. The script's `run_tests()` looks up the learner's `describe` in
 * `globals()`, so it has to execute in the same module namespace as the learner's code. It returns
 * a list of strings prefixed `FAIL:` or `PASS:` and stops at the first failure.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier13_Patterns;

// Tier 13: match/case pattern matching.

public sealed class Lesson21300_MatchTuplePattern : LessonStrategyBase
{
    /// <summary>
    /// The first constructor argument repeats the number in the class name, and 1300 equals that
    /// number minus 20000. The integer list holds one other lesson number, 21203.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21300, "match — Tuple Patterns", "Build confidence with match — Tuple Patterns through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Patterns, 3, (IReadOnlyList<int>)new[] { 21203 }, (IReadOnlyList<string>)new[] { "python", "match", "patterns" }, 8, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1300, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// Instruction strings are ordinary C# strings, so `\n` and `\"` become line breaks and quotes
    /// in the shown skeleton; in the verbatim TestCode each doubled quote becomes one. Traced:
    /// ('add', 5) fits the two-element pattern and gives 'add 5'. ('mul', 3, 4) fits the
    /// three-element one and gives 'mul 3*4'. ('foo',) has one element, so no sized pattern fits
    /// and `case _` yields 'unknown'.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: match — Tuple Patterns is today's core idea. **This lesson introduces `match` / `case`** — Python 3.10's structural pattern matching. Think of it as a more powerful `if`/`elif` chain that can also *destructure* the value it's looking at.",
            "Skeleton:\n```\nmatch event:\n    case 1:\n        return 'one'\n    case _:\n        return 'other'\n```\nThe top-level keyword is `match` followed by the value; each `case` line names a *pattern*; `case _:` is the catch-all default.",
            "Define `describe(event)` taking a tuple. Cases:",
            "`('add', x)` -> `f\"add {x}\"`; `('mul', x, y)` -> `f\"mul {x}*{y}\"`; anything else -> `\"unknown\"`.",
            "Use `match event:` with `case` arms."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Tuple patterns let `case` peek inside the tuple AND bind the inside pieces to names: `case ('add', x): return f\"add {x}\"` runs only when the tuple's first element is the literal string `'add'`, and binds the second element to `x`.",
            "`case _:` is the catch-all default — it matches anything not handled by an earlier case.",
            "Compare it to the if/elif chain you wrote in Lesson 20303 — `match` does the same job for value-mapping, but with the bonus power of pulling tuples apart in a single line."
        },
        CodeTemplate: @"def describe(event):
    # TODO: apply the lesson idea with your own values
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'describe' not in globals() or not callable(describe):
        results.append(""FAIL:describe() not defined"")
        return results
    if describe(('add', 5)) != 'add 5':
        results.append(""FAIL:add case should match ('add', x) and return 'add 5', got "" + repr(describe(('add', 5))))
        return results
    if describe(('mul', 3, 4)) != 'mul 3*4':
        results.append(""FAIL:mul case should match ('mul', x, y) and return 'mul 3*4', got "" + repr(describe(('mul', 3, 4))))
        return results
    if describe(('foo',)) != 'unknown':
        results.append(""FAIL:unmatched events should fall through to case _ and return 'unknown'"")
        return results
    results.append(""PASS:tuple patterns work"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}
