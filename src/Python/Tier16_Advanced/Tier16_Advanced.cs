/*
 * Defines three Python lessons on advanced language features: returning tuples, making a class
 * indexable with `__getitem__`, and overloading `+` with `__add__`. Each class pairs a metadata
 * record with a BuildAttempt override that returns instructions, hints, a starter stub and a
 * grading script. Each script's `run_tests()` returns on its first `FAIL:` line. For the two
 * class-based lessons it only checks that the class name is present in `globals()`, then
 * constructs instances and uses the dunder methods directly. A missing method therefore surfaces
 * as a Python exception rather than as a `FAIL:` line.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier16_Advanced;

// Tier 16: advanced Python features.

public sealed class Lesson21602_TupleUnpack : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21601; 1602 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21602, "Tuple Unpacking", "Build confidence with Tuple Unpacking through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Advanced, 2, (IReadOnlyList<int>)new[] { 21601 }, (IReadOnlyList<string>)new[] { "python", "advanced", "tuple", "unpack" }, 6, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1602, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// The empty case comes first: if the learner skips the guard, `min([])` raises ValueError and
    /// the script ends in an exception rather than a FAIL line. Comparisons use tuple literals, so
    /// a list such as [None, None] does not equal (None, None). Traced: [3, 1, 4, 1, 5, 9, 2] gives
    /// (1, 9), with the repeated 1 still the minimum. [7] gives (7, 7) because one element is both
    /// minimum and maximum.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: Tuple Unpacking is today's core idea. Returning a tuple is Python's common way to hand back two related answers.",
            "Define `min_max(items)` returning a tuple `(minimum, maximum)`.",
            "Empty input should return `(None, None)` — built-in `min()` / `max()` raise on empty, so guard first."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Comma-separated values automatically pack into a tuple: `return a, b` is the same as `return (a, b)`.",
            "Once you've handled the empty case, `min(items)` and `max(items)` give you both halves."
        },
        CodeTemplate: @"def min_max(items):
    # TODO: apply the lesson idea with your own values
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'min_max' not in globals() or not callable(min_max):
        results.append(""FAIL:min_max() not defined"")
        return results
    if min_max([]) != (None, None):
        results.append(""FAIL:empty input should return (None, None)""); return results
    a, b = min_max([3, 1, 4, 1, 5, 9, 2])
    if (a, b) != (1, 9):
        results.append(""FAIL:expected min/max tuple (1, 9), got "" + repr((a, b)))
        return results
    if min_max([7]) != (7, 7):
        results.append(""FAIL:single-element list should return (7, 7)""); return results
    results.append(""PASS:min_max returns unpackable tuple"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches making instances indexable by implementing `__getitem__`.
/// </summary>
public sealed class Lesson21603_GetItem : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21602; 1603 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21603, "__getitem__ (Indexable)", "Build confidence with __getitem__ (Indexable) through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Advanced, 3, (IReadOnlyList<int>)new[] { 21602 }, (IReadOnlyList<string>)new[] { "python", "advanced", "dunder", "getitem" }, 7, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1603, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// The test builds `Squares(5)` but also indexes 10, so the constructor argument must not bound
    /// the indices `__getitem__` accepts. Traced: s[0] gives 0, s[3] gives 9 and s[10] gives 100.
    /// The failure message is an f-string that indexes all three again, so it can only report
    /// values that `__getitem__` returns without raising.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: __getitem__ (Indexable) is today's core idea. `__getitem__` lets your object act like it can be indexed with square brackets.",
            "Define class `Squares` with `__init__(self, n)` (no storage required).",
            "Implement `__getitem__(self, i)` returning `i * i` for any non-negative integer.",
            "Calling `s[3]` returns `9`, `s[10]` returns `100`."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. Python translates `obj[i]` into a call to `obj.__getitem__(i)` — implementing this method is all it takes to make a class indexable.",
            "The square of `i` is just `i * i` (multiplying it by itself).",
            "You don't need to implement `__len__` for `obj[i]` to work — that's a separate dunder method."
        },
        CodeTemplate: @"class Squares:
    # TODO: add the members this lesson asks for
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'Squares' not in globals():
        results.append(""FAIL:Squares class not defined"")
        return results
    s = Squares(5)
    if s[0] != 0 or s[3] != 9 or s[10] != 100:
        results.append(f""FAIL:__getitem__ should return i*i for each index: 0->{s[0]} 3->{s[3]} 10->{s[10]}"")
        return results
    results.append(""PASS:Squares supports indexing"")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}

/// <summary>
/// Teaches defining `+` and `==` for a class through `__add__` and `__eq__`.
/// </summary>
public sealed class Lesson21604_OperatorOverloading : LessonStrategyBase
{
    /// <summary>
    /// Its integer list names 21603; 1604 is its number minus 20000.
    /// </summary>
    public override SyleZa.Business.Domain.Lessons.LessonMetadata Metadata { get; } = new(
        21604, "Operator Overloading (__add__)", "Build confidence with Operator Overloading (__add__) through clear practice steps, so you can reuse the pattern in new Python problems.", LessonCategory.Advanced, 3, (IReadOnlyList<int>)new[] { 21603 }, (IReadOnlyList<string>)new[] { "python", "advanced", "dunder", "operator" }, 8, (IReadOnlyList<string>?)null, LessonKind.Challenge, LessonGradingRuntime.CPython, 1604, LessonShape.ClassMembers, LessonPreprocessor.None);

    /// <summary>
    /// Traced: Vector(1, 2) + Vector(3, 4) adds x and y separately to give Vector(4, 6). The check
    /// `c != Vector(4, 6)` needs `__eq__`; without it Python compares by identity, and two separate
    /// objects are always unequal. Python 3 derives `!=` from `__eq__` when `__ne__` is absent. The
    /// failure message reads `c.x` and `c.y`, so the coordinates must be stored under those
    /// attribute names. The last check makes sure `__eq__` compares y as well as x.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: (IReadOnlyList<string>)new[] {
            "Concept first: Operator Overloading (__add__) is today's core idea. Operator overloading lets your class decide what an operator like `+` means for its objects.",
            "Define `Vector(x, y)` with `__init__`, `__eq__`, and `__add__(self, other)`.",
            "`Vector(1, 2) + Vector(3, 4)` must return `Vector(4, 6)` (a new Vector, equal to a freshly-constructed one with those coords)."
        },
        Hints: (IReadOnlyList<string>)new[] {
            "Start with the concept: describe the behavior first, then map it to Python syntax. `__eq__` checks both `x` and `y`.",
            "`__add__` returns `Vector(self.x + other.x, self.y + other.y)`."
        },
        CodeTemplate: @"class Vector:
    # TODO: add the members this lesson asks for
    pass
",
        TestCode: @"def run_tests():
    results = []
    if 'Vector' not in globals():
        results.append(""FAIL:Vector class not defined"")
        return results
    a = Vector(1, 2); b = Vector(3, 4)
    c = a + b
    if not isinstance(c, Vector):
        results.append(""FAIL:+ should return a new Vector"")
        return results
    if c != Vector(4, 6):
        results.append(""FAIL:Vector addition should add x values and y values separately; attrs were x="" + repr(c.x) + "" y="" + repr(c.y))
        return results
    if Vector(1, 2) != Vector(1, 2) or Vector(1, 2) == Vector(1, 3):
        results.append(""FAIL:__eq__ should compare both x and y"")
        return results
    results.append(""PASS:Vector supports + and =="")
    return results",
        Seed: new Dictionary<string, object?>()
    );
}
